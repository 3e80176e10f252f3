// Stands in for the modernhttpclient package (namespace ModernHttpClient): NativeMessageHandler,
// the HTTP handler of the phone, here the plain .NET one. InFlight counts the requests in
// progress, so the platform host can tell when the app is idle.
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
        public static int InFlight;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Interlocked.Increment(ref InFlight);
            try
            {
                HttpResponseMessage response = await base.SendAsync(request, cancellationToken);
                await response.Content.LoadIntoBufferAsync();
                return response;
            }
            finally
            {
                Interlocked.Decrement(ref InFlight);
            }
        }
    }
}
