/*
 * Calls core service classes directly against a server started in-process and checks what they
 * hand to their callbacks. Each test gets a new instance, so the constructor gives each one a
 * fresh HOME, a server with hour-long tokens that GARMERO_SERVER points to, and a signed-in
 * warehouse user. Dispose stops every server started and restores both variables. Call turns each
 * callback-style service method into an awaitable task, and Login stores the token that later
 * calls use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.LbaWH;
using GarmeRo.Models.Master;
using GarmeRo.Models.MergeLot;
using GarmeRo.Models.Rebag;
using GarmeRo.Models.State;
using GarmeRo.Models.User;
using GarmeRo.Models.WHLot;
using GarmeRo.Server;
using GarmeRo.ServiceImpl;
using GarmeRo.ServiceImpl.LbaWarehouse;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.Utils;
using GarmeRo.models;
using Xunit;

namespace GarmeRo.Tests.Core
{
    /// <summary>
    /// The core library's jobs that no screen reaches (the offline upload, rebag, LBA receiving,
    /// master data) and its sign-in refusals, against the server stand-in, started in-process with
    /// a fresh store for every test, signed in as the seeded warehouse user the way the app does it.
    /// </summary>
    public class ServerJobTests : IDisposable
    {
        /// <summary>
        /// HOME as it was before the test, which Dispose puts back.
        /// </summary>
        private readonly string home = Environment.GetEnvironmentVariable("HOME");
        private readonly List<ServerApp> servers = new List<ServerApp>();

        public ServerJobTests()
        {
            NewHome();
            Start(3600);
            // Blocks on sign-in because a constructor cannot await; a null token fails the test at
            // once.
            Assert.NotNull(Task.Run(() => Login("warehouse", "warehouse123")).Result.Item1);
        }

        public void Dispose()
        {
            servers.ForEach(s => s.Dispose());
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("GARMERO_SERVER", null);
        }

        [Fact]
        public async Task OfflineBatch_AddsBagsToItsLotAndMakesTheNewLots()
        {
            var batch = new List<SaveWHLotDTO> { new SaveWHLotDTO { warehouseId = 1, numberOfBags = 1, grossWeight = 60, assignedToLotDisplayId = "WL1002" }, new SaveWHLotDTO { warehouseId = 1, cropProduceStageId = 1, numberOfBags = 3, grossWeight = 180 } };
            var uploaded = await Call<(List<NewWHLotDisplayIDDTO>, Error, Exception)>(r => new SaveWhLotService().saveWHLotDataMuliple(batch, (a, b, c) => r((a, b, c))));
            // The batch entry assigned to WL1002 comes back under that ID, while the unassigned
            // entry becomes the new lot WL2001.
            Assert.Equal(new[] { "WL1002", "WL2001" }, uploaded.Item1.Select(l => l.warehouseLotDisplayId));
        }

        [Fact]
        public async Task Rebag_HandsBackTheNewLot()
        {
            var rebag = new RebagLotDTO { warehouseId = 1, totalWeight = 1070, bagSize = 60, bagType = 3, listOfSelectedLots = new List<WarehouseDisplayDTO> { new WarehouseDisplayDTO { warehouseLotDisplayId = "WL1002" }, new WarehouseDisplayDTO { warehouseLotDisplayId = "WL1003" } } };
            var made = await Call<(NewWHLotDisplayIDDTO, object)>(r => new RebagService().RebagLot(rebag, (a, b) => r((a, b))));
            Assert.Equal("WL2001", made.Item1.warehouseLotDisplayId);
            // The lots are used up: rebagging them again is refused, and the caller hears why.
            var refused = await Call<(NewWHLotDisplayIDDTO, object)>(r => new RebagService().RebagLot(rebag, (a, b) => r((a, b))));
            Assert.Equal(400, Assert.IsType<Error>(refused.Item2).errorCode);
        }

        [Fact]
        public async Task LbaLot_ReceivedFromItsCollectionLot_IsListedForDispatch()
        {
            LbaCollectionLot collected = (await Call<(LbaCollectionLot, Error)>(r => new LbaCollectionLotService().getCollectionLot("COL5002", (a, b) => r((a, b))))).Item1;
            Assert.Equal((12, 720.0), (collected.numberOfBags, collected.grossWeight));
            var saved = await Call<(LbaWHLotResponseDTO, Error)>(r => new SaveLbaWHLotService().saveLbaWHLot(new LbaWHLot { warehouseId = 1, warehouseReceivingLotDisplayId = "COL5002" }, (a, b) => r((a, b))));
            List<ActiveReceiveLots> organic = (await Call<(List<ActiveReceiveLots>, Error)>(r => new ActiveReceiveLotsService().getActiveReceiveLots(1, 2, 17, (a, b) => r((a, b))))).Item1;
            // The newly saved lot is listed after the seeded LBA1002.
            Assert.Equal(new[] { "LBA1002", saved.Item1.warehouseLotDisplayId }, organic.Select(l => l.warehouseLotDisplayId));
        }

        [Fact]
        public async Task MasterData_NoScreenAsksFor()
        {
            // Checks the seeded counts of certifications and states, and the sub-area IDs of
            // warehouse 1.
            Assert.Equal(3, (await Call<(List<Certification>, object)>(r => new CertificationService().GetAllCertifications("", (a, b) => r((a, b))))).Item1.Count);
            Assert.Equal(5, (await Call<(List<StateDTO>, object)>(r => new State().GetAllStates("", "RW", (a, b) => r((a, b))))).Item1.Count);
            Assert.Equal(new[] { 11, 12 }, (await Call<(List<WarehouseSubArea>, object)>(r => new WarehouseSubAreaDetailsService().GetWarehouseSubAreaDetails("", 1, (a, b) => r((a, b))))).Item1.Select(a => a.warehouseSubAreaId));
        }

        [Fact]
        public async Task SignIn_NoTokenAndExpiredTokenAreRefused()
        {
            // A fresh HOME holds no saved token, so the call goes out unsigned and fails with HTTP
            // 401.
            NewHome();
            var user = await Call<(UserDetailsDTO, object)>(r => new UserDetailService().getUserDetails((a, b) => r((a, b))));
            Assert.Equal(HttpStatusCode.Unauthorized, Assert.IsType<HttpRequestException>(user.Item2).StatusCode);

            // A second server with two-second tokens takes over GARMERO_SERVER. Waiting 2.5 s lets
            // the new quality token expire before the cache call, which is then refused with 401.
            Start(2);
            Assert.NotNull((await Login("quality", "quality123")).Item1);
            await Task.Delay(2500);
            var cache = await Call<(List<CacheDTO>, Error)>(r => new CacheService().GetCacheData(1, 1, (a, b) => r((a, b))));
            Assert.Equal(401, cache.Item2.errorCode);
        }

        /// <summary>
        /// A fresh app data folder: on Linux, SpecialFolder.Personal is $HOME/Documents and reads
        /// as "" until that folder exists.
        /// </summary>
        private void NewHome()
        {
            string folder = Path.Combine(Path.GetTempPath(), "garmero-home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Documents"));
            Environment.SetEnvironmentVariable("HOME", folder);
        }

        private void Start(double tokenLifetimeSeconds)
        {
            // Port 0 finds a free loopback port. The listener is stopped to release that port
            // before ServerApp binds the same URL, and GARMERO_SERVER then points the services
            // there.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            servers.Add(ServerApp.Start(url, tokenLifetimeSeconds));
            Environment.SetEnvironmentVariable("GARMERO_SERVER", url);
        }

        /// <summary>
        /// Signs in as MainActivity does, keeping the token with UserUtils.PersistAuth.
        /// </summary>
        private static async Task<(AuthenticationDTO, object)> Login(string username, string password)
        {
            var login = new LoginDTO { username = username, password = password, grant_type = Constants.GRANT_TYPE };
            var result = await Call<(AuthenticationDTO, object)>(r => new HttpAuthenticationUtils().Authenticate(HttpEndpoints.URL_LOGIN, login, (a, b) => r((a, b))));
            if (result.Item1 != null)
            {
                // Only a successful sign-in is stored; after a refusal, whatever was stored before
                // stays in place.
                UserUtils.PersistAuth(result.Item1);
            }
            return result;
        }

        /// <summary>
        /// Starts a service call and waits for what it hands its delegate.
        /// </summary>
        private static Task<T> Call<T>(Action<Action<T>> call)
        {
            // RunContinuationsAsynchronously keeps the awaiting test code from running inline on
            // the thread that calls the delegate. SetResult throws if a service calls the delegate
            // twice.
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            call(done.SetResult);
            // WaitAsync fails the test with a TimeoutException if the delegate is not called
            // within 30 seconds.
            return done.Task.WaitAsync(TimeSpan.FromSeconds(30));
        }
    }
}
