/*
 * Maps a token response whose keys match the OAuth 2.0 token response: access and refresh tokens,
 * token type, expires_in, scope and jti. A missing expires_in reads as 0.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models
{ 
	public class RefreshDTO
	{
		[JsonProperty("access_token")]
		public string access_token { get; set; } 

		[JsonProperty("token_type")]
		public string token_type { get; set; } 

		[JsonProperty("refresh_token")]
		public string refresh_token { get; set; } 

		[JsonProperty("expires_in")]
		public int expires_in { get; set; } 

		[JsonProperty("scope")]
		public string scope { get; set; } 

		[JsonProperty("jti")]
		public string jti { get; set; }

	}
}
