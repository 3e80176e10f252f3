/*
 * Names a user role and its optional priority order, read from JSON.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.User
{
	public class Role
	{
		[JsonProperty("priorityOrder")]
		public int? priorityOrder { get; set; }

		[JsonProperty("roleName")]
		public string roleName { get; set; }
	}
}
