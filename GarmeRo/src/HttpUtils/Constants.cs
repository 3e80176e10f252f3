using System;

namespace GarmeRo.HttpUtils
{
    /// <summary>
    /// Base URLs of the backend services, built from the setting GARMERO_SERVER on every use, and
    /// the fixed values the requests carry.
    /// </summary>
    public static class Constants
    {
        public const string GRANT_TYPE = "password";

        public const string DATA_DIRECTION_IN = "IN";

        public const string DATA_DIRECTION_OUT = "OUT";

        private static string Server
        {
            get
            {
                return (Environment.GetEnvironmentVariable("GARMERO_SERVER") ?? "http://127.0.0.1:5080").TrimEnd('/');
            }
        }

        public static string BASE_WAREHOUSE_URL
        {
            get { return Server + "/warehouse"; }
        }

        public static string BASE_MASTER_URL
        {
            get { return Server + "/master"; }
        }

        public static string BASE_LBA_WAREHOUSE_URL
        {
            get { return Server + "/lbawarehouse"; }
        }

        public static string BASE_COLLECTION_URL
        {
            get { return Server + "/collection"; }
        }
    }
}
