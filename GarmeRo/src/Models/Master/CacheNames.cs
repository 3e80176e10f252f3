namespace GarmeRo.Models.Master
{
    /// <summary>
    /// The kinds of master-data cache CacheService fetches; LOV, the lists of values.
    /// </summary>
    public enum CacheNames
    {
        LOV = 1
    }
}
