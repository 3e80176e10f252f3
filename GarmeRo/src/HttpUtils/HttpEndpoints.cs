/*
 * Holds the endpoint paths, grouped by the service whose base URL they follow. A full URL is the
 * base from Constants plus the path: BASE_WAREHOUSE_URL + URL_SAVE_DON_LOT gives
 * <server>/warehouse/lots/don. Some paths appear in more than one group with the same value, so a
 * constant alone does not fix the service; the base used with it does.
 */
namespace GarmeRo.HttpUtils
{
    /// <summary>
    /// Paths of the REST endpoints, relative to the base URL of their service in Constants.
    /// </summary>
    public static class HttpEndpoints
    {
        // BASE_MASTER_URL
        public const string URL_LOGIN = "/oauth/token";
        public const string URL_GET_USER_DETAILS = "/users/me";
        public const string URL_SAVE_CACHE = "/cache";
        public const string URL_GET_ALL_CERTIFICATES = "/certifications";
        public const string URL_GET_ALL_CERTIFICATION_TYPE = "/certification-types";
        public const string URL_GET_ALL_CROP_PRODUCE_STAGE = "/crop-produce-stages";
        public const string URL_GET_GRADES = "/grades";
        public const string URL_GET_ALL_QUALITY_PARAMETERS = "/quality-parameters";
        public const string URL_GET_ALL_STATES = "/states";
        public const string URL_GET_WAREHOUSE_AREA_DETAILS = "/warehouse-areas";
        public const string URL_GET_WAREHOUSE_SUB_AREA_DETAILS = "/warehouse-sub-areas";

        // BASE_WAREHOUSE_URL
        public const string URL_GET_ACTIVE_WAREHOUSE_LOTS = "/lots/active";
        /// <summary>
        /// Only a sub-path of the active lots path, so it must be used with the same warehouse
        /// base.
        /// </summary>
        public const string URL_GET_ACTIVE_WAREHOUSE_LOTS_DISPLAY_ID = "/lots/active/by-display-id";
        public const string URL_GET_WHLOT_LATEST_STATUS = "/lots/latest-status";
        public const string URL_GET_LOTS_FOR_MERGE_AND_SPLIT = "/lots/merge-split";
        public const string URL_GET_LOTS_ASSIGN_TO = "/lots/assignable";
        public const string URL_GET_PROCESS_HISTORY = "/lots/history";
        public const string URL_SAVE_WHLOT = "/lots";
        public const string URL_SAVE_WHLOT_LIST = "/lots/list";
        public const string URL_SAVE_WHLOT_PROCESSING = "/lots/processing";
        public const string URL_SAVE_BLENDING_DIN = "/lots/blending-din";
        public const string URL_SAVE_DON_LOT = "/lots/don";
        public const string URL_SAVE_MERGE_LOT = "/lots/merge";
        public const string URL_SAVE_SPLIT_LOT = "/lots/split";
        public const string URL_REBAG_LOTS = "/lots/rebag";
        public const string URL_SAVE_DISPATCH_LOT = "/lots/dispatch";
        public const string URL_GET_ACTIVE_SHIPMENT_ORDERS = "/shipment-orders/active";

        // BASE_LBA_WAREHOUSE_URL
        public const string URL_GET_LBA_ACTIVE_LOTS = "/lots/active";
        /// <summary>
        /// Same path as URL_SAVE_WHLOT; used with the LBA warehouse base it reaches that service
        /// instead.
        /// </summary>
        public const string URL_SAVE_LBAWHLOT = "/lots";
        /// <summary>
        /// Same path as URL_SAVE_DISPATCH_LOT; only the LBA warehouse base sets it apart.
        /// </summary>
        public const string URL_SAVE_LBA_DISPATCH_LOT = "/lots/dispatch";

        // BASE_COLLECTION_URL
        public const string URL_GET_LBA_COLLECTION_LOT = "/collection-lots";
    }
}
