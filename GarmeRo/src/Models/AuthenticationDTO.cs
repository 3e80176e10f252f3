using GarmeRo.Models;
using Newtonsoft.Json;

namespace GarmeRo.models
{
    /// <summary>
    /// The token reply of the login (RefreshDTO's fields), kept in the settings with the time it
    /// expires at.
    /// </summary>
    public class AuthenticationDTO : RefreshDTO
    {
        [JsonIgnore]
        public int expiresIn
        {
            get { return expires_in; }
        }

        /// <summary>
        /// Seconds since 1970 (UTC), set by UserUtils.PersistAuth.
        /// </summary>
        [JsonProperty("willExpireAt")]
        public double willExpireAt { get; set; }
    }
}
