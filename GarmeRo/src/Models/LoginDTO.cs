namespace GarmeRo.models
{
    /// <summary>
    /// The fields of an OAuth password-grant login, posted as a form.
    /// </summary>
    public class LoginDTO
    {
        public string username { get; set; }

        public string password { get; set; }

        public string grant_type { get; set; }
    }
}
