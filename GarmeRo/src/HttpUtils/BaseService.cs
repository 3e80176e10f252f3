/*
 * Sends JSON requests to the backend with the signed-in user's bearer token. Each call makes its
 * own HttpClient through CreateClient and disposes it when done. The one-type GET throws on a
 * non-success status. The two-type forms pass the response to Read, which fills only one half of
 * the tuple and leaves the other at its default.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using GarmeRo.models;
using GarmeRo.Utils;
using ModernHttpClient;
using Newtonsoft.Json;

namespace GarmeRo.HttpUtils
{
    /// <summary>
    /// Sends JSON requests with the bearer token of the signed-in user. The one-type forms throw on
    /// any failure; the two-type forms return the parsed success body or the parsed error body.
    /// </summary>
    public class BaseService
    {
        public async Task<T> GetAsyncWithBearerAuth<T>(string url)
        {
            using (HttpClient client = CreateClient())
            {
                HttpResponseMessage response = await client.GetAsync(url);
                // Throws HttpRequestException on a non-success status before the body is read.
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
        }

        public async Task<(T, E)> GetAsyncWithBearerAuth<T, E>(string url)
        {
            using (HttpClient client = CreateClient())
            {
                return await Read<T, E>(await client.GetAsync(url));
            }
        }

        public async Task<(T, E)> PostAsyncWithBearerAuth<T, E, B>(string url, B body)
        {
            using (HttpClient client = CreateClient())
            {
                // The body is serialized with Newtonsoft and sent as UTF-8 JSON.
                StringContent content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                return await Read<T, E>(await client.PostAsync(url, content));
            }
        }

        private static async Task<(T, E)> Read<T, E>(HttpResponseMessage response)
        {
            string json = await response.Content.ReadAsStringAsync();
            // Example: a 404 whose body is an error object returns (default(T), the parsed error);
            // a 200 returns (the parsed T, default(E)).
            if (response.IsSuccessStatusCode)
            {
                return (JsonConvert.DeserializeObject<T>(json), default(E));
            }
            return (default(T), JsonConvert.DeserializeObject<E>(json));
        }

        private static HttpClient CreateClient()
        {
            HttpClient client = new HttpClient(new NativeMessageHandler());
            AuthenticationDTO auth = UserUtils.Auth();
            // With no saved token the request goes out without an Authorization header.
            if (auth != null)
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", auth.access_token);
            }
            return client;
        }
    }
}
