// Stands in for the backend REST server of the GarmeRo app: the in-memory store, seeded from
// seed.json in this folder, with its master data and the shapes in which the app reads its lots.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarmeRo.Models;
using GarmeRo.Models.Disptach;
using GarmeRo.Models.InfoEdit;
using GarmeRo.Models.LbaWH;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Models.State;
using GarmeRo.Models.User;
using GarmeRo.Models.WHLot;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarmeRo.Server
{
    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public List<string> Roles { get; set; }
        public int? WarehouseId { get; set; }
    }

    public class Warehouse
    {
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public List<Area> Areas { get; set; }
        public List<string> Zones { get; set; }
        public List<long> Rows { get; set; }
    }

    public class Area
    {
        public int WarehouseAreaId { get; set; }
        public string WarehouseAreaName { get; set; }
        public List<WarehouseSubArea> SubAreas { get; set; }
    }

    /// <summary>
    /// A value a warehouse holds open: a shipment order's ICO number, or an MTN to be received.
    /// </summary>
    public class WarehouseValue
    {
        public int WarehouseId { get; set; }
        public string Value { get; set; }
    }

    public class Seed
    {
        public int CropId { get; set; }
        public int NextLotNumber { get; set; }
        public List<User> Users { get; set; }
        public List<Warehouse> Warehouses { get; set; }
        public List<CertificationTypes> CertificationTypes { get; set; }
        public List<Certification> Certifications { get; set; }
        public List<CropProduceStage> CropProduceStages { get; set; }
        public List<ProcessingStageDTO> ProcessingStages { get; set; }
        public List<ProcessingCropProduceStageDTO> Rules { get; set; }
        public List<BagTypeDTO> BagTypes { get; set; }
        public List<GradeDTO> Grades { get; set; }
        public List<QualityParameterDTO> QualityParameters { get; set; }
        public List<object> ReceivingTypes { get; set; }
        public Dictionary<string, List<StateDTO>> States { get; set; }
        public List<WarehouseValue> ShipmentOrders { get; set; }
        public List<WarehouseValue> Mtns { get; set; }
        public List<Lot> Lots { get; set; }
        public List<Lot> CollectionLots { get; set; }
    }

    /// <summary>
    /// A lot as the store keeps it: where it is (stage and direction: IN while in processing, OUT
    /// when it came out, none when received), what it holds, its bags and its history. A lot that
    /// was consumed, merged away or dispatched is no longer Active.
    /// </summary>
    public class Lot
    {
        public string Id { get; set; }
        public int WarehouseId { get; set; }
        public bool Lba { get; set; }
        public bool Active { get; set; } = true;
        public int Stage { get; set; }
        public string Direction { get; set; }
        public int? Crop { get; set; }
        public int? Certification { get; set; }
        public int? Quality { get; set; }
        public int Bags { get; set; }
        public double Gross { get; set; }
        public double Net { get; set; }
        public double Tare { get; set; }
        public int? BagType { get; set; }
        public double? StandardWeight { get; set; }
        public List<WhLotProcessingBagDataDTO> BagRows { get; set; } = new List<WhLotProcessingBagDataDTO>();
        public List<WhQualityParameter> Parameters { get; set; } = new List<WhQualityParameter>();
        public int? AreaId { get; set; }
        public int? SubAreaId { get; set; }
        public string Zone { get; set; }
        public long Row { get; set; }
        public string AssignedTo { get; set; }
        public string IcoNumber { get; set; }
        public string GrnNo { get; set; }
        public string Comments { get; set; }
        public double? PricePaid { get; set; }
        public int? ReceivingTypeId { get; set; }
        public string MtnId { get; set; }
        public string TruckNumber { get; set; }
        public string ContainerNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string Destination { get; set; }
        public int? DestinationWarehouseId { get; set; }
        public long Date { get; set; }
        public List<ProcessHistory> History { get; set; } = new List<ProcessHistory>();
    }

    public partial class Store
    {
        public Seed Seed { get; private set; }
        public List<Lot> Lots { get; private set; }
        public List<Lot> CollectionLots { get; private set; }
        public List<WarehouseValue> Mtns { get; private set; }
        private int next;

        /// <summary>
        /// A fresh store from seed.json. Seeded lots get their bag rows (equal bags of their bag
        /// type) and a history of the steps their stage and direction imply.
        /// </summary>
        public static Store FromSeed()
        {
            using (Stream stream = typeof(Store).Assembly.GetManifestResourceStream("seed.json"))
            {
                Seed seed = JsonConvert.DeserializeObject<Seed>(new StreamReader(stream).ReadToEnd());
                Store store = new Store { Seed = seed, Lots = seed.Lots, CollectionLots = seed.CollectionLots, Mtns = seed.Mtns, next = seed.NextLotNumber };
                foreach (ProcessingCropProduceStageDTO rule in seed.Rules)
                {
                    rule.inBagTypeName = seed.BagTypes.First(b => b.bagTypeId == rule.inBagTypeId).bagTypeName;
                }
                seed.CollectionLots.ForEach(store.FillBags);
                foreach (Lot lot in seed.Lots)
                {
                    store.FillBags(lot);
                    lot.History.Add(new ProcessHistory { processingStageId = 2, dataDirection = "IN", date = lot.Date });
                    if (lot.Stage != 2)
                    {
                        lot.History.Add(new ProcessHistory { processingStageId = lot.Stage, dataDirection = "IN", date = lot.Date });
                    }
                    if (lot.Direction == "OUT")
                    {
                        lot.History.Add(new ProcessHistory { processingStageId = lot.Stage, dataDirection = "OUT", date = lot.Date });
                    }
                }
                return store;
            }
        }

        // ---- master data ----

        public UserDetailsDTO UserDetails(User user)
        {
            return new UserDetailsDTO
            {
                username = user.Username,
                warehouseId = user.WarehouseId,
                roles = user.Roles.Select((r, i) => new Role { roleName = r, priorityOrder = i + 1 }).ToList()
            };
        }

        public Warehouse Warehouse(int warehouseId)
        {
            Warehouse warehouse = Seed.Warehouses.FirstOrDefault(w => w.WarehouseId == warehouseId);
            if (warehouse == null)
            {
                throw new Refused("Unknown warehouse " + warehouseId);
            }
            return warehouse;
        }

        /// <summary>
        /// The reference data of one warehouse, in one entry, as the app caches it.
        /// </summary>
        public List<CacheDTO> Cache(int warehouseId, int cropId)
        {
            Warehouse warehouse = Warehouse(warehouseId);
            return new List<CacheDTO>
            {
                new CacheDTO
                {
                    warehouseId = warehouseId,
                    certificationTypes = Seed.CertificationTypes,
                    warehouseAreaDTO = Areas(warehouseId),
                    warehouseSubAreaDTO = warehouse.Areas.SelectMany(a => a.SubAreas).ToList(),
                    cropProduceStageDTO = CropProduceStages(cropId),
                    receivingTypesDTO = Seed.ReceivingTypes,
                    processingCropProduceStageDTO = Seed.Rules,
                    certification = Seed.Certifications,
                    processingStageDTO = Seed.ProcessingStages,
                    qualityParameterDTOs = cropId == Seed.CropId ? Seed.QualityParameters : new List<QualityParameterDTO>(),
                    whLocationRowDTOs = warehouse.Rows.Select(r => new WhLocationRowDTO { warehouseLocationRowNo = r }).ToList(),
                    whLocationZoneDTOs = warehouse.Zones.Select(z => new WhLocationZoneDTO { warehouseLocationZoneName = z }).ToList(),
                    warehouseDTOs = Seed.Warehouses.Where(w => w.WarehouseId != warehouseId).Select(w => new WarehouseDTO { warehouseId = w.WarehouseId, warehouseName = w.WarehouseName }).ToList(),
                    mtnDTOs = Mtns.Where(m => m.WarehouseId == warehouseId).Select(m => new MtnDTO { mtnid = m.Value }).ToList(),
                    bagTypeDTOs = Seed.BagTypes
                }
            };
        }

        public List<CropProduceStage> CropProduceStages(int cropId)
        {
            return cropId == Seed.CropId ? Seed.CropProduceStages : new List<CropProduceStage>();
        }

        public List<WHQualityParameterDTO> QualityParameters(int cropId)
        {
            return cropId == Seed.CropId ? Seed.QualityParameters.Cast<WHQualityParameterDTO>().ToList() : new List<WHQualityParameterDTO>();
        }

        public List<GradeDTO> Grades(int warehouseId)
        {
            Warehouse(warehouseId);
            return Seed.Grades;
        }

        public List<StateDTO> States(string countryISOCode)
        {
            List<StateDTO> states;
            return countryISOCode != null && Seed.States.TryGetValue(countryISOCode.ToUpperInvariant(), out states) ? states : new List<StateDTO>();
        }

        public List<WarehouseArea> Areas(int warehouseId)
        {
            return Warehouse(warehouseId).Areas.Select(a => new WarehouseArea { warehouseAreaId = a.WarehouseAreaId, warehouseAreaName = a.WarehouseAreaName }).ToList();
        }

        public List<WarehouseSubArea> SubAreas(int warehouseAreaId)
        {
            Area area = Seed.Warehouses.SelectMany(w => w.Areas).FirstOrDefault(a => a.WarehouseAreaId == warehouseAreaId);
            if (area == null)
            {
                throw new Refused("Unknown warehouse area " + warehouseAreaId);
            }
            return area.SubAreas;
        }

        public List<ShipmentOrder> ShipmentOrders(int warehouseId)
        {
            Warehouse(warehouseId);
            return Seed.ShipmentOrders.Where(s => s.WarehouseId == warehouseId).Select(s => new ShipmentOrder { icoNumber = s.Value }).ToList();
        }

        // ---- lots as the app reads them ----

        /// <summary>
        /// Active lots of a warehouse, optionally of one stage, direction and display id.
        /// </summary>
        public List<ActiveLotDTO> ActiveLots(int warehouseId, int? processingStageId, string direction, string warehouseLotDisplayId)
        {
            Warehouse(warehouseId);
            return Lots.Where(l => l.Active && !l.Lba && l.WarehouseId == warehouseId
                    && (processingStageId == null || l.Stage == processingStageId)
                    && (direction == null || l.Direction == direction)
                    && (warehouseLotDisplayId == null || l.Id == warehouseLotDisplayId))
                .Select(ToActiveLot).ToList();
        }

        /// <summary>
        /// Lots that output (or new bags) can be added to: active lots of the stage, not in
        /// processing, of the crop produce stage when one is given.
        /// </summary>
        public List<NewWHLotDisplayIDDTO> AssignableLots(int warehouseId, int processingStageId, int? cropProduceStageId)
        {
            Warehouse(warehouseId);
            return Lots.Where(l => l.Active && !l.Lba && l.WarehouseId == warehouseId && l.Stage == processingStageId && l.Direction != "IN"
                    && (cropProduceStageId == null || l.Crop == cropProduceStageId))
                .Select(l => new NewWHLotDisplayIDDTO { warehouseLotDisplayId = l.Id }).ToList();
        }

        /// <summary>
        /// Lots that can be merged or split: active lots not in processing.
        /// </summary>
        public List<MergeSplitLotsDTO> MergeSplitLots(int warehouseId)
        {
            Warehouse(warehouseId);
            return Lots.Where(l => l.Active && !l.Lba && l.WarehouseId == warehouseId && l.Direction != "IN").Select(l => new MergeSplitLotsDTO
            {
                warehouseLotDisplayId = l.Id,
                warehouseId = l.WarehouseId,
                warehouseAreaId = l.AreaId ?? 0,
                warehouseSubAreaId = l.SubAreaId ?? 0,
                processingStageId = l.Stage,
                processingStageName = StageName(l.Stage),
                cropProduceStageId = l.Crop ?? 0,
                cropProduceStageName = CropName(l.Crop) ?? "",
                certificationTypeId = l.Certification ?? 0,
                qualityId = l.Quality ?? 0,
                numberOfBags = l.Bags,
                grossWeight = l.Gross,
                netWeight = l.Net,
                warehouseLotProcessingDate = l.Date,
                wHLotProcessingBagTypeSummaryDTO = new List<Models.SplitLot.WhLotProcessingBagTypeSummaryDTO>
                {
                    new Models.SplitLot.WhLotProcessingBagTypeSummaryDTO
                    {
                        bagTypeId = l.BagType ?? 0,
                        numberOfBags = l.Bags,
                        totalGrossWeight = l.Gross,
                        totalNetWeight = l.Net,
                        totalTareWeight = l.Tare,
                        whLotProcessingBagDataDTOs = l.BagRows.Select(r => new Models.SplitLot.WhLotProcessingBagDataDTO { bagDisplayId = r.bagDisplayId, bagTypeId = r.bagTypeId ?? l.BagType ?? 0, grossWeight = r.grossWeight, netWeight = r.netWeight, tareWeight = r.tareWeight }).ToList()
                    }
                }
            }).ToList();
        }

        /// <summary>
        /// The latest status of any lot of the warehouse, active or not ("open" tells which).
        /// </summary>
        public WHLotLatestStatusDTO LatestStatus(int warehouseId, string warehouseLotDisplayId)
        {
            Lot lot = Find(warehouseId, warehouseLotDisplayId);
            WHLotLatestStatusDTO status = JObject.FromObject(Latest<LatestLotStatus>(lot)).ToObject<WHLotLatestStatusDTO>();
            status.open = lot.Active;
            status.currentDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            status.warehouseLocationRow = lot.Row;
            status.warehouseLocationZone = lot.Zone;
            status.standardWeight = lot.StandardWeight;
            status.wHQualityParameterDTO = lot.Parameters.Select(p =>
            {
                WHQualityParameterDTO parameter = JObject.FromObject(Seed.QualityParameters.FirstOrDefault(q => q.qualityParameterId == p.qualityParameterId) ?? new QualityParameterDTO()).ToObject<WHQualityParameterDTO>();
                parameter.qualityParameterId = p.qualityParameterId;
                parameter.qualityParameterValue = p.qualityParameterValue;
                return parameter;
            }).ToList();
            return status;
        }

        public List<ProcessHistory> History(int warehouseId, string warehouseLotDisplayId)
        {
            return Find(warehouseId, warehouseLotDisplayId).History;
        }

        public List<ActiveReceiveLots> LbaActiveLots(int warehouseId, int? certificationTypeId, int? cropProduceStageId)
        {
            Warehouse(warehouseId);
            return Lots.Where(l => l.Active && l.Lba && l.WarehouseId == warehouseId
                    && (certificationTypeId == null || l.Certification == certificationTypeId)
                    && (cropProduceStageId == null || l.Crop == cropProduceStageId))
                .Select(ToReceiveLot<ActiveReceiveLots>).ToList();
        }

        public LbaCollectionLot CollectionLot(string collectionLotDisplayId)
        {
            Lot lot = CollectionLots.FirstOrDefault(l => l.Id == collectionLotDisplayId);
            if (lot == null)
            {
                throw new Refused("Unknown collection lot " + collectionLotDisplayId);
            }
            return ToReceiveLot<LbaCollectionLot>(lot);
        }

        private Lot Find(int warehouseId, string id)
        {
            Lot lot = Lots.FirstOrDefault(l => l.Id == id && l.WarehouseId == warehouseId);
            if (lot == null)
            {
                throw new Refused("Unknown lot " + id + " in warehouse " + warehouseId);
            }
            return lot;
        }

        private string StageName(int? id)
        {
            return Seed.ProcessingStages.FirstOrDefault(s => s.processingStageId == id)?.processingStageName;
        }

        private string CropName(int? id)
        {
            return Seed.CropProduceStages.FirstOrDefault(s => s.cropProduceStageId == id)?.cropProduceStageName;
        }

        private string GradeName(int? id)
        {
            return Seed.Grades.FirstOrDefault(g => g.qualityId == id)?.qualityName;
        }

        private string CertificationName(int? id)
        {
            return Seed.CertificationTypes.FirstOrDefault(c => c.certificationTypeId == id)?.certificationTypeName;
        }

        /// <summary>
        /// A lot's bags as one summary of its bag type, with its totals and its bag rows.
        /// </summary>
        /// <summary>
        /// Fills a lot with equal bags of its bag type for its bag count and gross weight, and
        /// sets its tare and net from that bag type.
        /// </summary>
        private void FillBags(Lot lot)
        {
            double tare = Seed.BagTypes.First(b => b.bagTypeId == lot.BagType).adjustWeight.Value;
            double bag = Math.Round(lot.Gross / lot.Bags, 2);
            lot.BagRows = Enumerable.Range(1, lot.Bags).Select(i =>
            {
                double gross = i < lot.Bags ? bag : Math.Round(lot.Gross - (lot.Bags - 1) * bag, 2);
                return new WhLotProcessingBagDataDTO { bagDisplayId = lot.Id + "-" + i, bagTypeId = lot.BagType, grossWeight = gross, tareWeight = tare, netWeight = gross - tare };
            }).ToList();
            lot.Tare = lot.Bags * tare;
            lot.Net = lot.Gross - lot.Tare;
        }

        private static List<WhLotProcessingBagTypeSummaryDTO> Summaries(Lot lot)
        {
            return new List<WhLotProcessingBagTypeSummaryDTO>
            {
                new WhLotProcessingBagTypeSummaryDTO { bagTypeId = lot.BagType, numberOfBags = lot.Bags, totalGrossWeight = lot.Gross, totalNetWeight = lot.Net, totalTareWeight = lot.Tare, whLotProcessingBagDataDTOs = lot.BagRows }
            };
        }

        private T Latest<T>(Lot lot) where T : LatestLotStatus, new()
        {
            // A lot in processing holds what a DON can still take out: its DIN figures are its amounts.
            bool inProcessing = lot.Direction == "IN";
            return new T
            {
                assignedToLotDisplayId = lot.AssignedTo,
                certificationTypeId = lot.Certification,
                certificationTypeName = CertificationName(lot.Certification),
                comments = lot.Comments,
                cropProduceStageId = lot.Crop,
                direction = lot.Direction,
                grnNo = lot.GrnNo,
                grossWeight = lot.Gross,
                grossWeightofDIN = inProcessing ? lot.Gross : null,
                iconumber = lot.IcoNumber,
                lastProcessingDate = lot.Date,
                netWeight = lot.Net,
                netWeightofDIN = inProcessing ? lot.Net : null,
                noOfBags = lot.Bags,
                numberOfBagsInDIN = inProcessing ? lot.Bags : null,
                pricePaid = lot.PricePaid,
                processingStageId = lot.Stage,
                qualityId = lot.Quality,
                qualityName = GradeName(lot.Quality),
                tareWeight = lot.Tare,
                tareWeightOfDIN = inProcessing ? lot.Tare : null,
                wHQualityParameterDTO = lot.Parameters,
                warehouseAreaId = lot.AreaId,
                warehouseId = lot.WarehouseId,
                warehouseLotDisplayId = lot.Id,
                warehouseSubAreaId = lot.SubAreaId,
                whLotProcessingBagTypeSummaryDTOs = Summaries(lot)
            };
        }

        private ActiveLotDTO ToActiveLot(Lot lot)
        {
            return new ActiveLotDTO
            {
                assignedDisplayId = lot.AssignedTo,
                cropProduceStageId = lot.Crop,
                cropProduceStageName = CropName(lot.Crop),
                direction = lot.Direction,
                iconumber = lot.IcoNumber,
                isClosed = !lot.Active,
                latestLotStatus = Latest<LatestLotStatus>(lot),
                lastProcessingDate = lot.Date,
                numberOfBags = lot.Bags,
                processingStageId = lot.Stage,
                processingStageName = StageName(lot.Stage),
                qastatus = lot.Parameters.Any(p => !string.IsNullOrEmpty(p.qualityParameterValue)) ? "DONE" : "PENDING",
                qualityId = lot.Quality,
                qualityName = GradeName(lot.Quality),
                receivingTypeId = lot.ReceivingTypeId,
                totalWeight = lot.Gross,
                warehouseLotDisplayId = lot.Id,
                standardWeight = lot.StandardWeight ?? (lot.Bags > 0 ? Math.Round(lot.Gross / lot.Bags, 2) : 80)
            };
        }

        private static Models.Blending.BlendingDINResponseDTO ToResponse(Lot lot)
        {
            return new Models.Blending.BlendingDINResponseDTO { warehouseLotDisplayId = lot.Id, processingStageId = lot.Stage, certificationTypeId = lot.Certification, cropProduceStageId = lot.Crop, noOfBags = lot.Bags, grossWeight = lot.Gross };
        }

        private T ToReceiveLot<T>(Lot lot) where T : ActiveReceiveLots, new()
        {
            return new T { warehouseLotDisplayId = lot.Id, processingStageId = lot.Stage, cropProduceStageId = lot.Crop ?? 0, certificationName = CertificationName(lot.Certification), numberOfBags = lot.Bags, grossWeight = lot.Gross, warehouseLotProcessingDate = lot.Date };
        }
    }
}
