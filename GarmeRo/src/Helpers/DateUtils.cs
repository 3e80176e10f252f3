using System;

namespace GarmeRo.Helpers
{
    /// <summary>
    /// Turns the server's dates, milliseconds since 1970 (UTC), into local times.
    /// </summary>
    public static class DateUtils
    {
        public static DateTime FromUnixTime(this long milliseconds)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime;
        }

        public static DateTime FromUnixTime(long? milliseconds)
        {
            return FromUnixTime(milliseconds.GetValueOrDefault());
        }
    }
}
