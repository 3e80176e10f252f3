/*
 * The user's name, roles and optional buying station and warehouse ids, read from JSON; the ids
 * stay null when absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GarmeRo.Models.User
{
    public class UserDetailsDTO
    {
        [JsonProperty("buyingStationId")]
        public int? buyingStationId { get; set; }

        [JsonProperty("roles")]
        public IList<Role> roles { get; set; }

        [JsonProperty("username")]
        public string username { get; set; }

        [JsonProperty("warehouseId")]
        public int? warehouseId { get; set; }
    }
}
