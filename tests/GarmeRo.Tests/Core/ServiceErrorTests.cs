/*
 * Drives the user-detail, cache, lot-save and login services against a server that cannot answer,
 * and checks what each one hands to its callback. The constructor points HOME at a fresh temporary
 * directory and GARMERO_SERVER at a loopback port that was just released. Dispose restores HOME
 * and clears the server and offline variables. The offline test also sets GARMERO_OFFLINE and
 * expects different error codes.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.Master;
using GarmeRo.ServiceImpl;
using GarmeRo.models;
using Xunit;

namespace GarmeRo.Tests.Core
{
    /// <summary>
    /// Failures that need no server: a closed port and no network reach the callers' delegates.
    /// </summary>
    public class ServiceErrorTests : IDisposable
    {
        /// <summary>
        /// Saved so Dispose can restore the caller's HOME after the constructor replaces it.
        /// </summary>
        private readonly string home = Environment.GetEnvironmentVariable("HOME");

        public ServiceErrorTests()
        {
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garmero-home-" + Guid.NewGuid().ToString("N"))).FullName);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding to port 0 lets the system pick a free port, and stopping the listener next
            // leaves that port closed, so connections to it are refused.
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("GARMERO_SERVER", "http://127.0.0.1:" + closedPort);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("GARMERO_SERVER", null);
            Environment.SetEnvironmentVariable("GARMERO_OFFLINE", null);
        }

        [Fact]
        public async Task UnreachableServer_ReachesTheDelegateAsExceptionOrError()
        {
            var user = new TaskCompletionSource<object>();
            // The callback puts whichever of details or error is non-null into the task, so one
            // assert covers both outcomes.
            new UserDetailService().getUserDetails((details, error) => user.SetResult(details ?? error));
            // The 30-second wait bounds a callback that never fires.
            Assert.IsType<HttpRequestException>(await user.Task.WaitAsync(TimeSpan.FromSeconds(30)));

            var cache = new TaskCompletionSource<Error>();
            new CacheService().GetCacheData(1, (int)CacheNames.LOV, (list, error) => cache.SetResult(error));
            Assert.Equal(2000, (await cache.Task.WaitAsync(TimeSpan.FromSeconds(30))).errorCode);

            var save = new TaskCompletionSource<Exception>();
            // Only an exception with both lot and error null reaches the task; any other outcome
            // stores null and fails the type check.
            await new SaveWhLotService().SaveWhLot(new SaveWHLotDTO(), (lot, error, exception) => save.SetResult(lot == null && error == null ? exception : null));
            Assert.IsType<HttpRequestException>(await save.Task);
        }

        [Fact]
        public async Task Login_UnreachableServer_GivesAnError()
        {
            var login = new TaskCompletionSource<object>();
            new HttpAuthenticationUtils().Authenticate(HttpEndpoints.URL_LOGIN, new LoginDTO { username = "u", password = "p", grant_type = Constants.GRANT_TYPE },
                (auth, error) => login.SetResult(auth ?? error));
            Assert.Equal(2000, Assert.IsType<Error>(await login.Task.WaitAsync(TimeSpan.FromSeconds(30))).errorCode);
        }

        [Fact]
        public async Task NoNetwork_ServicesReportIt()
        {
            // Set before the calls; Dispose clears it so later tests run online.
            Environment.SetEnvironmentVariable("GARMERO_OFFLINE", "1");

            var user = new TaskCompletionSource<object>();
            new UserDetailService().getUserDetails((details, error) => user.SetResult(details ?? error));
            Assert.Equal(1111, Assert.IsType<Error>(await user.Task).errorCode);

            // Saving a lot offline tells the caller to keep it offline.
            Error saved = null;
            await new SaveWhLotService().SaveWhLot(new SaveWHLotDTO(), (lot, error, exception) => saved = error);
            Assert.Equal(4040, saved.errorCode);
        }
    }
}
