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
using GarmeRo.Models.Blending;
using GarmeRo.Models.Disptach;
using GarmeRo.Models.InfoEdit;
using GarmeRo.Models.LbaWH;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Models.Master;
using GarmeRo.Models.MergeLot;
using GarmeRo.Models.Quality;
using GarmeRo.Models.Rebag;
using GarmeRo.Models.Sorting;
using GarmeRo.Models.State;
using GarmeRo.Models.User;
using GarmeRo.Models.WHLot;
using GarmeRo.Server;
using GarmeRo.ServiceImpl;
using GarmeRo.ServiceImpl.LbaWarehouse;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Utils;
using GarmeRo.models;
using Xunit;
using SplitLotDTO = GarmeRo.Models.SplitLot.SplitLotDTO;
using SplittedLotDTO = GarmeRo.Models.SplitLot.SplittedLotDTO;

namespace GarmeRo.Tests.Core
{
    /// <summary>
    /// The core services against the server stand-in, started in-process with a fresh store for
    /// every test, signed in as the seeded warehouse user the way the app does it.
    /// </summary>
    public class ServerJobTests : IDisposable
    {
        private readonly string home = Environment.GetEnvironmentVariable("HOME");
        private readonly List<ServerApp> servers = new List<ServerApp>();

        public ServerJobTests()
        {
            NewHome();
            Start(3600);
            Assert.NotNull(Task.Run(() => Login("warehouse", "warehouse123")).Result.Item1);
        }

        public void Dispose()
        {
            servers.ForEach(s => s.Dispose());
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("GARMERO_SERVER", null);
        }

        [Fact]
        public async Task ReceivedLot_ShowsInStatusHistoryAndLists_AndTakesMoreBags()
        {
            var bags = new WhLotProcessingBagTypeSummaryDTO
            {
                bagTypeId = 2, numberOfBags = 2, totalGrossWeight = 121, totalTareWeight = 2,
                whLotProcessingBagDataDTOs = new List<WhLotProcessingBagDataDTO> { new WhLotProcessingBagDataDTO { bagDisplayId = "B1", grossWeight = 60 }, new WhLotProcessingBagDataDTO { bagDisplayId = "B2", grossWeight = 61 } }
            };
            var lot = new SaveWHLotDTO { warehouseId = 1, cropProduceStageId = 17, certificationTypeId = 1, numberOfBags = 2, grossWeight = 121, tareWeight = 2, warehouseAreaId = 1, warehouseLocationZone = "B", warehouseLocationRow = 2, whLotProcessingBagTypeSummaryDTOs = new List<WhLotProcessingBagTypeSummaryDTO> { bags } };
            var saved = await Call<(NewWHLotDisplayIDDTO, Error, Exception)>(r => new SaveWhLotService().SaveWhLot(lot, (a, b, c) => r((a, b, c))));
            string id = saved.Item1.warehouseLotDisplayId;

            WHLotLatestStatusDTO status = await Status(id);
            Assert.Equal((2, 121.0, 119.0, "B", 2L), (status.noOfBags.Value, status.grossWeight.Value, status.netWeight.Value, status.warehouseLocationZone, status.warehouseLocationRow));
            Assert.Equal(new[] { "B1", "B2" }, status.whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs.Select(b => b.bagDisplayId));
            Assert.Equal((2, "IN"), History(await Histories(id)).Single());
            Assert.Contains(id, Ids(await ActiveLots(2, null)));
            Assert.Equal(121.0, (await ActiveLot(id)).Single().totalWeight.Value);
            Assert.Contains(id, (await Assignable(2, 17)).Select(l => l.warehouseLotDisplayId));

            // The offline batch: bags for the lot just saved, and a new lot.
            var batch = new List<SaveWHLotDTO> { new SaveWHLotDTO { warehouseId = 1, numberOfBags = 1, grossWeight = 60, assignedToLotDisplayId = id }, new SaveWHLotDTO { warehouseId = 1, cropProduceStageId = 1, numberOfBags = 3, grossWeight = 180 } };
            var uploaded = await Call<(List<NewWHLotDisplayIDDTO>, Error, Exception)>(r => new SaveWhLotService().saveWHLotDataMuliple(batch, (a, b, c) => r((a, b, c))));
            Assert.Equal(id, uploaded.Item1[0].warehouseLotDisplayId);
            Assert.NotEqual(id, uploaded.Item1[1].warehouseLotDisplayId);
            status = await Status(id);
            Assert.Equal((3, 181.0), (status.noOfBags.Value, status.grossWeight.Value));
        }

        [Fact]
        public async Task DinThenDon_MovesBagsAndWeightIntoAndOutOfDrying()
        {
            // WL1003 (8 bags, 480 kg) whole and 4 bags (200 kg) of WL1004 (12 bags, 600 kg) go into drying.
            var din = new List<BlendingDINDTO>
            {
                new BlendingDINDTO { warehouseId = 1, warehouseLotDisplayId = "WL1003", processingStageId = 3, dataDirection = "IN", numberOfBags = 8, numberOfSelectedBags = 8, grossWeight = 480 },
                new BlendingDINDTO { warehouseId = 1, warehouseLotDisplayId = "WL1004", processingStageId = 3, dataDirection = "IN", numberOfBags = 12, numberOfSelectedBags = 4, grossWeight = 200, netWeight = 200, tareWeight = 0 }
            };
            BlendingDINResponseDTO drying = (await Din(din)).Item1.Single();
            Assert.Equal((3, 12, 680.0), (drying.processingStageId.Value, drying.noOfBags.Value, drying.grossWeight.Value));
            Assert.Contains(drying.warehouseLotDisplayId, Ids(await ActiveLots(3, "IN")));
            ActiveLotDTO rest = (await ActiveLots(2, null)).Single(l => l.warehouseLotDisplayId == "WL1004");
            Assert.Equal((8, 400.0), (rest.numberOfBags.Value, rest.totalWeight.Value));
            Assert.DoesNotContain("WL1003", Ids(await ActiveLots(2, null)));
            Assert.Equal(400, (await Din(new List<BlendingDINDTO> { new BlendingDINDTO { warehouseId = 1, warehouseLotDisplayId = "WL1004", processingStageId = 3, numberOfSelectedBags = 9, grossWeight = 100 } })).Item2.errorCode);

            // Part out: 300 kg of dry parchment in a new lot; then the rest into that lot, closing drying.
            LotProcessingResponseDTO part = (await Don(drying.warehouseLotDisplayId, 5, 300, false, null)).Single();
            Assert.Equal((17, 5, 300.0), (part.cropProduceStageId.Value, part.noOfBags.Value, part.grossWeight.Value));
            WHLotLatestStatusDTO inDrying = await Status(drying.warehouseLotDisplayId);
            Assert.Equal((380.0, true), (inDrying.grossWeight.Value, inDrying.open));
            LotProcessingResponseDTO all = (await Don(drying.warehouseLotDisplayId, 4, 240, true, part.warehouseLotDisplayId)).Single();
            Assert.Equal((part.warehouseLotDisplayId, 9, 540.0), (all.warehouseLotDisplayId, all.noOfBags.Value, all.grossWeight.Value));
            Assert.False((await Status(drying.warehouseLotDisplayId)).open);
            Assert.Equal((3, "OUT"), History(await Histories(part.warehouseLotDisplayId)).Last());
        }

        [Fact]
        public async Task SortDon_MakesGradedLots_AndRefusesMoreWeightThanTheLot()
        {
            var sort = new SaveDONLOT { dinLotDisplayId = "WL1006", warehouseId = 1, donLots = new List<DonLot> { new DonLot { qualityId = 21, numberOfBags = 5, grossWeight = 300 }, new DonLot { qualityId = 22, numberOfBags = 4, grossWeight = 240, assigneeLotDisplayId = "WL1009" } } };
            var sorted = await Call<(List<LatestLotStatus>, Error, Exception)>(r => new SaveDONLotService().SaveDONLot(sort, (a, b, c) => r((a, b, c))));
            Assert.Equal(new[] { ("AA", 5, 300.0, 5), ("AB", 10, 600.0, 5) }, sorted.Item1.Select(l => (l.qualityName, l.noOfBags.Value, l.grossWeight.Value, l.processingStageId.Value)));
            WHLotLatestStatusDTO sorting = await Status("WL1006");
            Assert.Equal((60.0, true), (sorting.grossWeight.Value, sorting.open));

            sort.donLots = new List<DonLot> { new DonLot { qualityId = 23, numberOfBags = 2, grossWeight = 100 } };
            var refused = await Call<(List<LatestLotStatus>, Error, Exception)>(r => new SaveDONLotService().SaveDONLot(sort, (a, b, c) => r((a, b, c))));
            Assert.Equal(400, refused.Item2.errorCode);
        }

        [Fact]
        public async Task Merge_KeepsTheNamedLotWithAllBags_AndReportsARefusal()
        {
            var merged = await Merge("WL1002", "WL1002", "WL1003");
            Assert.Equal(("WL1002", 18, 1080.0), (merged.Item1.warehouseLotDisplayId, merged.Item1.noOfBags.Value, merged.Item1.grossWeight.Value));
            List<MergeSplitLotsDTO> lots = (await Call<(List<MergeSplitLotsDTO>, object)>(r => new LotServiceImpl().getLotsforMergeAndSplitAsync("", 1, (a, b) => r((a, b))))).Item1;
            Assert.Equal(18, lots.Single(l => l.warehouseLotDisplayId == "WL1002").wHLotProcessingBagTypeSummaryDTO[0].whLotProcessingBagDataDTOs.Count);
            Assert.DoesNotContain(lots, l => l.warehouseLotDisplayId == "WL1003" || l.warehouseLotDisplayId == "WL1005");

            // WL1005 is in drying: the server refuses, and the caller hears why.
            Assert.Equal(400, Assert.IsType<Error>((await Merge("", "WL1002", "WL1005")).Item2).errorCode);
        }

        [Fact]
        public async Task Split_MakesALotPerPartWithItsBags_AndRefusesMoreBagsThanTheLot()
        {
            var split = new SplitLotDTO { warehouseId = 1, warehouseLotDisplayId = "WL1008", splittedLotDTOs = new[] { 4, 3, 3 }.Select(n => new SplittedLotDTO { numberOfBags = n, grossWieght = n * 60, netWeight = n * 60 }).ToList() };
            var parts = await Call<(List<BlendingDINResponseDTO>, Error)>(r => new SplitService().SplitLot(split, (a, b) => r((a, b))));
            Assert.Equal(new[] { (4, 240.0), (3, 180.0), (3, 180.0) }, parts.Item1.Select(p => (p.noOfBags.Value, p.grossWeight.Value)));
            Assert.Equal(new[] { "WL1008-1", "WL1008-2", "WL1008-3", "WL1008-4" }, (await Status(parts.Item1[0].warehouseLotDisplayId)).whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs.Select(b => b.bagDisplayId));
            Assert.False((await Status("WL1008")).open);

            split.warehouseLotDisplayId = "WL1009";
            Assert.Equal(400, (await Call<(List<BlendingDINResponseDTO>, Error)>(r => new SplitService().SplitLot(split, (a, b) => r((a, b))))).Item2.errorCode);
        }

        [Fact]
        public async Task Dispatch_SaleAndTransferCloseTheLots_AndTheTransferOpensAnMtn()
        {
            List<ShipmentOrder> orders = (await Call<(List<ShipmentOrder>, Error)>(r => new ActiveShipmentOrder().GetActiveShipmentList(1, (a, b) => r((a, b))))).Item1;
            Assert.Equal(new[] { "ICO-011-0001", "ICO-011-0002" }, orders.Select(o => o.icoNumber));

            DispatchResponseDTO sale = (await Dispatch(new DispatchDTO { warehouseId = 1, warehouseAreaId = 1, warehouseLotDisplayId = "WL1008", icoNumber = orders[0].icoNumber, containerNumber = "C1", invoiceNumber = "I1" })).Item1;
            Assert.Equal((7, "ICO-011-0001"), (sale.processingStageId.Value, sale.iconumber));
            Assert.False((await Status("WL1008")).open);
            Assert.Equal((7, "OUT"), History(await Histories("WL1008")).Last());

            await Dispatch(new DispatchDTO { warehouseId = 1, warehouseLotDisplayId = "WL1009", icoNumber = orders[1].icoNumber, isMTN = true, truckNumber = "T1", destinationWarehouseId = 2 });
            List<CacheDTO> north = (await Call<(List<CacheDTO>, Error)>(r => new CacheService().GetCacheData(2, (int)CacheNames.LOV, (a, b) => r((a, b))))).Item1;
            Assert.Equal(2, north[0].mtnDTOs.Count);

            Assert.Equal(400, (await Dispatch(new DispatchDTO { warehouseId = 1, warehouseLotDisplayId = "WL1002", icoNumber = "ICO-NONE" })).Item2.errorCode);
        }

        [Fact]
        public async Task Rebag_PutsTheLotsIntoNewBags()
        {
            var rebag = new RebagLotDTO { warehouseId = 1, totalWeight = 1070, bagSize = 60, bagType = 3, listOfSelectedLots = new List<WarehouseDisplayDTO> { new WarehouseDisplayDTO { warehouseLotDisplayId = "WL1002" }, new WarehouseDisplayDTO { warehouseLotDisplayId = "WL1003" } } };
            var made = await Call<(NewWHLotDisplayIDDTO, object)>(r => new RebagService().RebagLot(rebag, (a, b) => r((a, b))));
            WHLotLatestStatusDTO status = await Status(made.Item1.warehouseLotDisplayId);
            Assert.Equal((9, 18, 1070.0, 3), (status.processingStageId.Value, status.noOfBags.Value, status.grossWeight.Value, status.whLotProcessingBagTypeSummaryDTOs[0].bagTypeId.Value));
            Assert.DoesNotContain("WL1003", Ids(await ActiveLots(null, null)));
        }

        [Fact]
        public async Task LbaLots_ReceivedFromCollection_AndDispatchedByTruck()
        {
            LbaCollectionLot collected = (await Call<(LbaCollectionLot, Error)>(r => new LbaCollectionLotService().getCollectionLot("COL5002", (a, b) => r((a, b))))).Item1;
            Assert.Equal((12, 720.0), (collected.numberOfBags, collected.grossWeight));
            var saved = await Call<(LbaWHLotResponseDTO, Error)>(r => new SaveLbaWHLotService().saveLbaWHLot(new LbaWHLot { warehouseId = 1, warehouseReceivingLotDisplayId = "COL5002" }, (a, b) => r((a, b))));
            List<ActiveReceiveLots> organic = (await Call<(List<ActiveReceiveLots>, Error)>(r => new ActiveReceiveLotsService().getActiveReceiveLots(1, 2, 17, (a, b) => r((a, b))))).Item1;
            Assert.Equal(new[] { ("LBA1002", 900.0), (saved.Item1.warehouseLotDisplayId, 720.0) }, organic.Select(l => (l.warehouseLotDisplayId, l.grossWeight)));

            ActiveReceiveLots left = (await LbaDispatch("LBA1002", 500, false)).Item1;
            Assert.Equal((400.0, 2), (left.grossWeight, left.processingStageId));
            // More than the lot holds may be loaded; it closes the lot.
            Assert.Equal(7, (await LbaDispatch("LBA1002", 450, true)).Item1.processingStageId);
            Assert.Equal(400, (await LbaDispatch("LBA1002", 10, false)).Item2.errorCode);
        }

        [Fact]
        public async Task MasterData_ForTheSignedInUsersWarehouse()
        {
            UserDetailsDTO user = (await Call<(UserDetailsDTO, object)>(r => new UserDetailService().getUserDetails((a, b) => r((a, b))))).Item1;
            Assert.Equal(("warehouse", 1, "ROLE_DRANORIO_WH"), (user.username, user.warehouseId.Value, user.roles.Single().roleName));

            List<CacheDTO> cache = (await Call<(List<CacheDTO>, Error)>(r => new CacheService().GetCacheData(1, (int)CacheNames.LOV, (a, b) => r((a, b))))).Item1;
            Assert.Equal(("MTN1001", 2), (cache[0].mtnDTOs.Single().mtnid, cache[0].warehouseDTOs.Single().warehouseId));
            UserUtils.PersistCacheData(cache);
            Assert.Equal(17, UserUtils.GetGradeForCombination(3, 2));

            Assert.Equal(new[] { 21, 22, 23, 24 }, (await Call<(List<GradeDTO>, Error)>(r => new GradeService().GetGradeData(1, (a, b) => r((a, b))))).Item1.Select(g => g.qualityId.Value));
            Assert.Equal(4, (await Call<(List<CertificationTypes>, Error)>(r => new CertificationTypeService().GetAllCertificationTypes("", (a, b) => r((a, b))))).Item1.Count);
            Assert.Equal(3, (await Call<(List<Certification>, object)>(r => new CertificationService().GetAllCertifications("", (a, b) => r((a, b))))).Item1.Count);
            Assert.Equal(8, (await Call<(List<CropProduceStage>, object)>(r => new CropProduceStageService().GetCropProduceStages("", 1, (a, b) => r((a, b))))).Item1.Count);
            Assert.Equal("Moisture", (await Call<(List<WHQualityParameterDTO>, object)>(r => new QualityParametersService().GetAllQualityParameters(1, (a, b) => r((a, b))))).Item1[0].qualityParameterName);
            Assert.Equal(5, (await Call<(List<StateDTO>, object)>(r => new State().GetAllStates("", "RW", (a, b) => r((a, b))))).Item1.Count);
            Assert.Equal(new[] { 1, 2 }, (await Call<(List<WarehouseArea>, object)>(r => new WarehouseAreaDetailsService().GetWarehouseAreaDetails("", 1, (a, b) => r((a, b))))).Item1.Select(a => a.warehouseAreaId));
            Assert.Equal(new[] { 11, 12 }, (await Call<(List<WarehouseSubArea>, object)>(r => new WarehouseSubAreaDetailsService().GetWarehouseAreaDetails("", 1, (a, b) => r((a, b))))).Item1.Select(a => a.warehouseSubAreaId));
        }

        [Fact]
        public async Task SignIn_WrongPasswordNoTokenAndExpiredTokenAreRefused()
        {
            var wrong = await Login("warehouse", "wrong");
            Assert.True(wrong.Item1 == null && wrong.Item2 == null);

            NewHome();
            var user = await Call<(UserDetailsDTO, object)>(r => new UserDetailService().getUserDetails((a, b) => r((a, b))));
            Assert.Equal(HttpStatusCode.Unauthorized, Assert.IsType<HttpRequestException>(user.Item2).StatusCode);

            Start(2);
            Assert.NotNull((await Login("quality", "quality123")).Item1);
            Assert.Equal("quality", (await Call<(UserDetailsDTO, object)>(r => new UserDetailService().getUserDetails((a, b) => r((a, b))))).Item1.username);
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
                UserUtils.PersistAuth(result.Item1);
            }
            return result;
        }

        /// <summary>
        /// Starts a service call and waits for what it hands its delegate.
        /// </summary>
        private static Task<T> Call<T>(Action<Action<T>> call)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            call(done.SetResult);
            return done.Task.WaitAsync(TimeSpan.FromSeconds(30));
        }

        private static async Task<WHLotLatestStatusDTO> Status(string id)
        {
            return (await Call<(WHLotLatestStatusDTO, object)>(r => new WHLotLatestStatus().GetWHLotLatestStatus(1, id, (a, b) => r((a, b))))).Item1;
        }

        private static async Task<List<ProcessHistory>> Histories(string id)
        {
            return (await Call<(List<ProcessHistory>, Error)>(r => new ProcessHistoryService().getProcessHistoryAsync(1, id, (a, b) => r((a, b))))).Item1;
        }

        private static IEnumerable<(int, string)> History(List<ProcessHistory> history)
        {
            return history.Select(h => (h.processingStageId, h.dataDirection));
        }

        private static async Task<List<ActiveLotDTO>> ActiveLots(int? stage, string direction)
        {
            return (await Call<(List<ActiveLotDTO>, object)>(r => new ActiveWarehouseLot().GetActiveWarehouseLots(1, stage, direction, (a, b) => r((a, b))))).Item1;
        }

        private static async Task<List<ActiveLotDTO>> ActiveLot(string id)
        {
            return (await Call<(List<ActiveLotDTO>, object)>(r => new ActiveWarehouseLot().GetActiveWarehouseLotsForDisplayId(1, null, null, id, (a, b) => r((a, b))))).Item1;
        }

        private static IEnumerable<string> Ids(List<ActiveLotDTO> lots)
        {
            return lots.Select(l => l.warehouseLotDisplayId);
        }

        private static async Task<List<NewWHLotDisplayIDDTO>> Assignable(int stage, int crop)
        {
            return (await Call<(List<NewWHLotDisplayIDDTO>, object)>(r => new AssignableLotService().GetAssignableLots(1, stage, crop, (a, b) => r((a, b))))).Item1;
        }

        private static Task<(List<BlendingDINResponseDTO>, Error, Exception)> Din(List<BlendingDINDTO> lots)
        {
            return Call<(List<BlendingDINResponseDTO>, Error, Exception)>(r => new BlendingProcessingService().SaveBlendingDINLot(lots, (a, b, c) => r((a, b, c))));
        }

        private static async Task<List<LotProcessingResponseDTO>> Don(string id, int bags, double weight, bool closed, string assignee)
        {
            var don = new SaveWHLotProcessingDTO { warehouseId = 1, warehouseLotDisplayId = id, processingStageId = 3, dataDirection = "OUT", cropProduceStageId = 17, numberOfSelectedBags = bags, grossWeight = weight, isClosed = closed, assigneeLotDisplayId = assignee };
            return (await Call<(List<LotProcessingResponseDTO>, Error, Exception)>(r => new SaveWHLotProcessingService().SaveWhLot(don, (a, b, c) => r((a, b, c))))).Item1;
        }

        private static Task<(LatestLotStatus, object)> Merge(string newId, params string[] ids)
        {
            var merge = new MergeLotDTO { warehouseId = 1, newLotDisplayId = newId, warehouseDisplayDTOs = ids.Select(id => new WarehouseDisplayDTO { warehouseLotDisplayId = id }).ToList() };
            return Call<(LatestLotStatus, object)>(r => new MergeService().MergeLot("", merge, (a, b) => r((a, b))));
        }

        private static Task<(DispatchResponseDTO, Error, Exception)> Dispatch(DispatchDTO dispatch)
        {
            return Call<(DispatchResponseDTO, Error, Exception)>(r => new DispatchService().DispatchLOT(dispatch, (a, b, c) => r((a, b, c))));
        }

        private static Task<(ActiveReceiveLots, Error)> LbaDispatch(string id, double weight, bool closed)
        {
            var dispatch = new LbaDispatchLot { warehouseLotDisplayId = id, grossWeight = weight, truckNumber = "RAD 123", destination = "Dranorio", isClosedLot = closed };
            return Call<(ActiveReceiveLots, Error)>(r => new LbaDispatchLotService().dispatchLbaWHLot(dispatch, (a, b) => r((a, b))));
        }
    }
}
