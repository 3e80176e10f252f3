/*
 * Serializable error with a numeric code and a message. Static factories build fixed errors for no
 * network (1111), server failure (1112) and offline saving (4040), or copy an exception's message
 * under code 2000.
 */
using System;
using Newtonsoft.Json;

namespace GarmeRo.Models
{
	public class Error
	{
		[JsonProperty("errorCode")]
		public int errorCode { get; set; }
		[JsonProperty("message")]
		public string message { get; set; }

		public static Error getNoNetworkError()
		{
			return new Error { errorCode = 1111, message = "No Network Error" };
		}
		public static Error GetInternalServerError()
		{
			return new Error { errorCode = 1112, message = "Internal Server Error" };
		}

		public static Error GetErrorFromException(Exception exception)
		{
			return new Error { errorCode = 2000, message = exception.Message };
		}
        
		public static Error goOffline()
		{
			return new Error { errorCode = 4040, message = "No Internet connection. Saving Data Offline" };
		}
	}
}
