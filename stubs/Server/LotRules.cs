// Stands in for the backend REST server of the GarmeRo app: the rules that change the stored lots
// (receive, processing IN and OUT, sort, merge, split, rebag, dispatch, LBA receive and dispatch).
using System;
using System.Collections.Generic;
using System.Linq;
using GarmeRo.Models;
using GarmeRo.Models.Blending;
using GarmeRo.Models.Disptach;
using GarmeRo.Models.InfoEdit;
using GarmeRo.Models.LbaWH;
using GarmeRo.Models.MergeLot;
using GarmeRo.Models.Quality;
using GarmeRo.Models.Rebag;
using GarmeRo.Models.Sorting;
using SplitLotDTO = GarmeRo.Models.SplitLot.SplitLotDTO;
using SplittedLotDTO = GarmeRo.Models.SplitLot.SplittedLotDTO;
using GarmeRo.Models.WHLot;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarmeRo.Server
{
    public partial class Store
    {
        /// <summary>
        /// How far (kg) a request may go over what a lot holds before it is refused (scale rounding).
        /// </summary>
        private const double Tolerance = 0.5;

        private static long Now
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        }

        /// <summary>
        /// Runs one request; a refused (or failed) request leaves the store as it was.
        /// </summary>
        public T Atomically<T>(Func<T> work)
        {
            string snapshot = JsonConvert.SerializeObject(new object[] { Lots, CollectionLots, Mtns, next });
            try
            {
                return work();
            }
            catch (Exception)
            {
                JArray saved = JArray.Parse(snapshot);
                Lots = saved[0].ToObject<List<Lot>>();
                CollectionLots = saved[1].ToObject<List<Lot>>();
                Mtns = saved[2].ToObject<List<WarehouseValue>>();
                next = saved[3].ToObject<int>();
                throw;
            }
        }

        /// <summary>
        /// Saves received lots: a new lot with a new display id; or, when assignedToLotDisplayId
        /// names a lot at rest, the bags join that lot; or, when warehouseReceivingLotDisplayId
        /// names an active lot, that lot is saved again with the bags, weights and place sent,
        /// the parameters sent updated and the others kept. An LBA lot received from a collection
        /// lot takes it off the collection.
        /// </summary>
        public List<NewWHLotDisplayIDDTO> Receive(List<SaveWHLotDTO> dtos, bool lba)
        {
            List<NewWHLotDisplayIDDTO> saved = new List<NewWHLotDisplayIDDTO>();
            foreach (SaveWHLotDTO dto in dtos)
            {
                int warehouseId = Warehouse(dto.warehouseId ?? 0).WarehouseId;
                Amount amount = Amounts(dto.numberOfBags, dto.grossWeight, dto.netWeight, dto.tareWeight, dto.whLotProcessingBagTypeSummaryDTOs);
                Lot collected = lba ? CollectionLots.FirstOrDefault(c => c.Id == dto.warehouseReceivingLotDisplayId) : null;
                Lot lot = lba ? null : Lots.FirstOrDefault(l => l.Active && !l.Lba && l.WarehouseId == warehouseId && l.Id == dto.warehouseReceivingLotDisplayId);
                if (collected != null && amount.Bags == 0)
                {
                    amount = new Amount { Bags = collected.Bags, Gross = collected.Gross, Net = collected.Net, Tare = collected.Tare, BagType = collected.BagType, Rows = collected.BagRows };
                }
                if (amount.Bags <= 0)
                {
                    throw new Refused("A lot needs at least one bag");
                }
                if (!string.IsNullOrEmpty(dto.assignedToLotDisplayId))
                {
                    lot = AtRest(warehouseId, dto.assignedToLotDisplayId, lba);
                    Add(lot, amount);
                    lot.Date = Now;
                    saved.Add(new NewWHLotDisplayIDDTO { warehouseLotDisplayId = lot.Id });
                    continue;
                }
                if (lot == null)
                {
                    lot = new Lot { Id = (lba ? "LBA" : "WL") + next++, WarehouseId = warehouseId, Lba = lba, Stage = dto.processingStageId ?? 2, Crop = collected?.Crop, Certification = collected?.Certification };
                    lot.Date = dto.lotCreationDate.Year > 2000 ? new DateTimeOffset(dto.lotCreationDate.ToUniversalTime()).ToUnixTimeMilliseconds() : Now;
                    lot.History.Add(new ProcessHistory { processingStageId = lot.Stage, dataDirection = "IN", date = lot.Date });
                    Lots.Add(lot);
                    CollectionLots.Remove(collected);
                }
                lot.Bags = amount.Bags;
                lot.Gross = amount.Gross;
                lot.Net = amount.Net;
                lot.Tare = amount.Tare;
                lot.BagRows = amount.Rows;
                lot.BagType = amount.BagType ?? lot.BagType;
                lot.Crop = dto.cropProduceStageId ?? lot.Crop;
                lot.Certification = dto.certificationTypeId ?? lot.Certification;
                lot.Quality = dto.qualityId ?? lot.Quality;
                foreach (WhQualityParameter sent in dto.whQualityParameters ?? new List<WhQualityParameter>())
                {
                    int at = lot.Parameters.FindIndex(p => p.qualityParameterId == sent.qualityParameterId);
                    if (at < 0)
                    {
                        lot.Parameters.Add(sent);
                    }
                    else
                    {
                        lot.Parameters[at] = sent;
                    }
                }
                Place(lot, dto.warehouseAreaId, dto.warehouseSubAreaId, dto.warehouseLocationZone, dto.warehouseLocationRow);
                lot.GrnNo = dto.grnNo ?? lot.GrnNo;
                lot.Comments = dto.comments ?? lot.Comments;
                lot.PricePaid = dto.pricePaid ?? lot.PricePaid;
                lot.ReceivingTypeId = dto.receivingTypeId ?? lot.ReceivingTypeId;
                lot.MtnId = dto.mtnId ?? lot.MtnId;
                saved.Add(new NewWHLotDisplayIDDTO { warehouseLotDisplayId = lot.Id });
            }
            return saved;
        }

        /// <summary>
        /// One processing step of one lot: IN is a DIN of that lot alone; OUT is the DON of a lot in
        /// processing (see Output). isClosed ends the processing lot; otherwise it keeps what was
        /// not taken out.
        /// </summary>
        public List<BlendingDINResponseDTO> Process(SaveWHLotProcessingDTO dto)
        {
            if (dto.dataDirection == "IN")
            {
                return Din(new List<SaveWHLotProcessingDTO> { dto });
            }
            if (dto.dataDirection != "OUT")
            {
                throw new Refused("dataDirection must be IN or OUT");
            }
            Lot lot = InProcessing(dto.warehouseId, dto.warehouseLotDisplayId);
            Amount amount = Amounts(dto.numberOfSelectedBags ?? dto.numberOfBags, dto.grossWeight, dto.netWeight, dto.tareWeight, dto.whLotProcessingBagTypeSummaryDTOs);
            if (!dto.isClosed)
            {
                Take(lot, amount.Bags, amount.Gross, amount.Net, amount.Tare);
            }
            Lot output = Output(lot, dto.assigneeLotDisplayId, amount, dto);
            if (dto.isClosed || lot.Gross <= Tolerance)
            {
                Close(lot, lot.Stage, "OUT");
            }
            return new List<BlendingDINResponseDTO> { ToResponse(output) };
        }

        /// <summary>
        /// Puts lots into processing at the stage named. One lot taken whole goes in itself;
        /// otherwise a new lot is made in processing from the bags and weight taken from each lot
        /// (a lot taken whole is used up, a lot taken in part keeps the rest).
        /// </summary>
        public List<BlendingDINResponseDTO> Din(List<SaveWHLotProcessingDTO> dtos)
        {
            if (dtos.Count == 0 || dtos[0].processingStageId == null)
            {
                throw new Refused("Name the lots and the processing stage");
            }
            int stage = dtos[0].processingStageId.Value;
            List<Lot> lots = dtos.Select(d => AtRest(d.warehouseId, d.warehouseLotDisplayId, false)).ToList();
            if (lots.Distinct().Count() < lots.Count)
            {
                throw new Refused("A lot is named twice");
            }
            List<Amount> amounts = dtos.Select((d, i) => Amounts(d.numberOfSelectedBags ?? d.numberOfBags ?? lots[i].Bags, d.grossWeight ?? lots[i].Gross, d.netWeight, d.tareWeight, null)).ToList();
            Lot target;
            if (lots.Count == 1 && amounts[0].Gross >= lots[0].Gross - Tolerance)
            {
                target = lots[0];
                Step(target, stage, "IN");
            }
            else
            {
                target = NewLot(lots[0]);
                Step(target, stage, "IN");
                for (int i = 0; i < lots.Count; i++)
                {
                    CheckBags(lots[i], amounts[i].Bags);
                    if (amounts[i].Gross >= lots[i].Gross - Tolerance)
                    {
                        Add(target, new Amount { Bags = lots[i].Bags, Gross = lots[i].Gross, Net = lots[i].Net, Tare = lots[i].Tare, Rows = lots[i].BagRows });
                        Close(lots[i], stage, "IN");
                    }
                    else
                    {
                        amounts[i].Rows = Take(lots[i], amounts[i].Bags, amounts[i].Gross, amounts[i].Net, amounts[i].Tare);
                        Add(target, amounts[i]);
                    }
                }
                target.AssignedTo = dtos.Select(d => d.assigneeLotDisplayId).FirstOrDefault(a => !string.IsNullOrEmpty(a));
            }
            return new List<BlendingDINResponseDTO> { ToResponse(target) };
        }

        /// <summary>
        /// The DON of sorting: each sorted lot comes out of the lot in processing (see Output), its
        /// grade (qualityId) being its crop produce stage as the sort screens read it; together
        /// they may not weigh more than the lot holds. A closed sorted lot ends it.
        /// </summary>
        public List<LatestLotStatus> SortDon(SaveDONLOT dto)
        {
            Lot lot = InProcessing(dto.warehouseId, dto.dinLotDisplayId);
            if (dto.donLots == null || dto.donLots.Count == 0)
            {
                throw new Refused("No sorted lots");
            }
            List<Amount> amounts = dto.donLots.Select(d => Amounts(d.numberOfBags, d.grossWeight, d.netWeight, d.tareWeight, d.whLotProcessingBagTypeSummaryDTOs)).ToList();
            if (amounts.Sum(a => a.Gross) > lot.Gross + Tolerance)
            {
                throw new Refused("The sorted lots weigh " + amounts.Sum(a => a.Gross) + " kg, more than the " + lot.Gross + " kg of lot " + lot.Id);
            }
            List<Lot> outputs = dto.donLots.Select((d, i) =>
            {
                SaveWHLotProcessingDTO sent = JsonConvert.DeserializeObject<SaveWHLotProcessingDTO>(JsonConvert.SerializeObject(d));
                sent.cropProduceStageId = d.qualityId ?? d.cropProduceStageId;
                return Output(lot, d.assigneeLotDisplayId, amounts[i], sent);
            }).ToList();
            Take(lot, amounts.Sum(a => a.Bags), amounts.Sum(a => a.Gross), amounts.Sum(a => a.Net), amounts.Sum(a => a.Tare));
            if (dto.donLots.Any(d => d.isClosed) || lot.Gross <= Tolerance)
            {
                Close(lot, lot.Stage, "OUT");
            }
            return outputs.Select(Latest<LatestLotStatus>).ToList();
        }

        /// <summary>
        /// Merges lots at rest into one: the lot named newLotDisplayId when it is one of them, else
        /// a new lot (with that id when it is free, or a new one); the others are used up.
        /// </summary>
        public LatestLotStatus Merge(MergeLotDTO dto)
        {
            List<string> ids = (dto.warehouseDisplayDTOs ?? new List<WarehouseDisplayDTO>()).Select(w => w.warehouseLotDisplayId).Distinct().ToList();
            if (ids.Count < 2)
            {
                throw new Refused("Choose at least two lots to merge");
            }
            List<Lot> lots = ids.Select(id => AtRest((int)dto.warehouseId, id, false)).ToList();
            Lot target = lots.FirstOrDefault(l => l.Id == dto.newLotDisplayId);
            if (target == null)
            {
                if (Lots.Any(l => l.Id == dto.newLotDisplayId))
                {
                    throw new Refused("Lot " + dto.newLotDisplayId + " already exists");
                }
                target = NewLot(lots[0]);
                target.Id = string.IsNullOrEmpty(dto.newLotDisplayId) ? target.Id : dto.newLotDisplayId;
            }
            foreach (Lot lot in lots.Where(l => l != target))
            {
                Add(target, new Amount { Bags = lot.Bags, Gross = lot.Gross, Net = lot.Net, Tare = lot.Tare, Rows = lot.BagRows });
                lot.Active = false;
            }
            target.Date = Now;
            return Latest<LatestLotStatus>(target);
        }

        /// <summary>
        /// Splits a lot at rest: each part becomes a new lot with its bags (taken in order) and
        /// weight; the lot keeps what is left, and is used up when all its bags are taken.
        /// </summary>
        public List<BlendingDINResponseDTO> Split(SplitLotDTO dto)
        {
            Lot lot = AtRest(dto.warehouseId, dto.warehouseLotDisplayId, false);
            List<SplittedLotDTO> parts = dto.splittedLotDTOs ?? new List<SplittedLotDTO>();
            if (parts.Count == 0 || parts.Any(p => p.numberOfBags <= 0))
            {
                throw new Refused("Every part needs at least one bag");
            }
            CheckBags(lot, parts.Sum(p => p.numberOfBags));
            if (parts.Sum(p => p.grossWieght) > lot.Gross + Tolerance)
            {
                throw new Refused("The parts weigh more than the " + lot.Gross + " kg of lot " + lot.Id);
            }
            bool allBags = parts.Sum(p => p.numberOfBags) >= lot.Bags;
            List<Lot> made = parts.Select(p =>
            {
                Lot part = NewLot(lot);
                Add(part, new Amount { Bags = p.numberOfBags, Gross = p.grossWieght, Net = p.netWeight, Tare = p.tareWeight, Rows = Take(lot, p.numberOfBags, p.grossWieght, p.netWeight, p.tareWeight) });
                return part;
            }).ToList();
            lot.Active = !allBags && lot.Gross > Tolerance;
            return made.Select(ToResponse).ToList();
        }

        /// <summary>
        /// Rebags lots at rest into one new lot (stage 9) of the bag type, bag count and weight
        /// given; the weight may not be more than the lots hold. The lots are used up.
        /// </summary>
        public NewWHLotDisplayIDDTO Rebag(RebagLotDTO dto)
        {
            List<Lot> lots = (dto.listOfSelectedLots ?? new List<WarehouseDisplayDTO>()).Select(w => AtRest(dto.warehouseId, w.warehouseLotDisplayId, false)).Distinct().ToList();
            if (lots.Count == 0 || dto.totalWeight <= 0 || dto.totalWeight > lots.Sum(l => l.Gross) + Tolerance)
            {
                throw new Refused("Choose lots and a weight they hold");
            }
            if (!Seed.BagTypes.Any(b => b.bagTypeId == dto.bagType) || (dto.totalBagCount <= 0 && dto.bagSize <= 0))
            {
                throw new Refused("Choose a known bag type and a bag count or size");
            }
            Lot lot = NewLot(lots[0]);
            lot.BagType = (int)dto.bagType;
            lot.Bags = dto.totalBagCount > 0 ? (int)dto.totalBagCount : (int)Math.Ceiling(dto.totalWeight / dto.bagSize);
            lot.Gross = dto.totalWeight;
            lot.StandardWeight = dto.bagSize > 0 ? dto.bagSize : null;
            FillBags(lot);
            Step(lot, 9, null);
            lots.ForEach(l => l.Active = false);
            return new NewWHLotDisplayIDDTO { warehouseLotDisplayId = lot.Id };
        }

        /// <summary>
        /// Dispatches a lot at rest against an open shipment order of its warehouse: a sale, or a
        /// transfer (isMTN) to another warehouse, which then has a new MTN to receive.
        /// </summary>
        public DispatchResponseDTO Dispatch(DispatchDTO dto)
        {
            Lot lot = AtRest(dto.warehouseId, dto.warehouseLotDisplayId, false);
            if (!Seed.ShipmentOrders.Any(s => s.WarehouseId == lot.WarehouseId && s.Value == dto.icoNumber))
            {
                throw new Refused("No open shipment order " + dto.icoNumber);
            }
            if (dto.isMTN)
            {
                if (Warehouse(dto.destinationWarehouseId ?? 0).WarehouseId == lot.WarehouseId)
                {
                    throw new Refused("A transfer goes to another warehouse");
                }
                lot.MtnId = "MTN" + next++;
                Mtns.Add(new WarehouseValue { WarehouseId = dto.destinationWarehouseId.Value, Value = lot.MtnId });
            }
            lot.IcoNumber = dto.icoNumber;
            lot.TruckNumber = dto.truckNumber;
            lot.ContainerNumber = dto.containerNumber;
            lot.InvoiceNumber = dto.invoiceNumber;
            lot.Destination = dto.destination;
            lot.DestinationWarehouseId = dto.destinationWarehouseId;
            Close(lot, 7, "OUT");
            return Latest<DispatchResponseDTO>(lot);
        }

        /// <summary>
        /// Dispatches (part of) an LBA lot by truck. The weight loaded may be more than the lot
        /// holds; the lot is used up when it is closed or nothing is left.
        /// </summary>
        public ActiveReceiveLots LbaDispatch(LbaDispatchLot dto)
        {
            Lot lot = Lots.FirstOrDefault(l => l.Active && l.Lba && l.Id == dto.warehouseLotDisplayId);
            if (lot == null || dto.grossWeight < 0)
            {
                throw new Refused("Unknown LBA lot " + dto.warehouseLotDisplayId + " or negative weight");
            }
            double left = lot.Gross > 0 ? Math.Max(0, lot.Gross - dto.grossWeight) / lot.Gross : 0;
            lot.Gross = Math.Round(lot.Gross * left, 2);
            lot.Net = Math.Round(lot.Net * left, 2);
            lot.Tare = Math.Round(lot.Tare * left, 2);
            lot.Bags = (int)Math.Ceiling(lot.Bags * left);
            lot.BagRows.RemoveRange(0, lot.BagRows.Count - Math.Min(lot.Bags, lot.BagRows.Count));
            lot.TruckNumber = dto.truckNumber;
            lot.Destination = dto.destination;
            lot.Crop = dto.cropProduceStageId ?? lot.Crop;
            lot.History.Add(new ProcessHistory { processingStageId = 7, dataDirection = "OUT", date = Now });
            if (dto.isClosedLot || lot.Gross <= Tolerance)
            {
                Close(lot, 7, "OUT");
            }
            return ToReceiveLot<ActiveReceiveLots>(lot);
        }

        // ---- helpers ----

        private class Amount
        {
            public int Bags;
            public double Gross;
            public double Net;
            public double Tare;
            public int? BagType;
            public List<WhLotProcessingBagDataDTO> Rows = new List<WhLotProcessingBagDataDTO>();
        }

        /// <summary>
        /// The bags and weights a request names, or else what its bag summaries hold.
        /// </summary>
        private static Amount Amounts(int? bags, double? gross, double? net, double? tare, List<WhLotProcessingBagTypeSummaryDTO> summaries)
        {
            summaries = summaries ?? new List<WhLotProcessingBagTypeSummaryDTO>();
            Amount amount = new Amount { Rows = summaries.SelectMany(s => s.whLotProcessingBagDataDTOs ?? new List<WhLotProcessingBagDataDTO>()).ToList() };
            amount.BagType = summaries.Select(s => s.bagTypeId).FirstOrDefault(b => b != null) ?? amount.Rows.Select(r => r.bagTypeId).FirstOrDefault(b => b != null);
            amount.Bags = bags > 0 ? bags.Value : amount.Rows.Count;
            amount.Gross = gross ?? summaries.Sum(s => s.totalGrossWeight ?? 0);
            amount.Tare = tare ?? summaries.Sum(s => s.totalTareWeight ?? 0);
            amount.Net = net ?? amount.Gross - amount.Tare;
            return amount;
        }

        private Lot Active(int? warehouseId, string id, bool lba)
        {
            Lot lot = Lots.FirstOrDefault(l => l.Id == id && l.Lba == lba && (warehouseId == null || l.WarehouseId == warehouseId));
            if (lot == null || !lot.Active)
            {
                throw new Refused(lot == null ? "Unknown lot " + id : "Lot " + id + " is no longer active");
            }
            return lot;
        }

        private Lot AtRest(int? warehouseId, string id, bool lba)
        {
            Lot lot = Active(warehouseId, id, lba);
            if (lot.Direction == "IN")
            {
                throw new Refused("Lot " + id + " is in processing");
            }
            return lot;
        }

        private Lot InProcessing(int? warehouseId, string id)
        {
            Lot lot = Active(warehouseId, id, false);
            if (lot.Direction != "IN")
            {
                throw new Refused("Lot " + id + " is not in processing");
            }
            return lot;
        }

        private static void CheckBags(Lot lot, int bags)
        {
            if (bags > lot.Bags)
            {
                throw new Refused("Lot " + lot.Id + " holds " + lot.Bags + " bags, not " + bags);
            }
        }

        /// <summary>
        /// A new lot where the given one is, of its kind and with its history, holding nothing yet.
        /// </summary>
        private Lot NewLot(Lot like)
        {
            Lot lot = new Lot
            {
                Id = (like.Lba ? "LBA" : "WL") + next++,
                WarehouseId = like.WarehouseId,
                Lba = like.Lba,
                Stage = like.Stage,
                Direction = like.Direction,
                Crop = like.Crop,
                Certification = like.Certification,
                Quality = like.Quality,
                BagType = like.BagType,
                StandardWeight = like.StandardWeight,
                Parameters = like.Parameters.ToList(),
                AreaId = like.AreaId,
                SubAreaId = like.SubAreaId,
                Zone = like.Zone,
                Row = like.Row,
                Date = Now,
                History = like.History.ToList()
            };
            Lots.Add(lot);
            return lot;
        }

        /// <summary>
        /// What comes out of a lot in processing: added to the assignee lot when one is named (it
        /// must be at rest), else a new lot that came OUT of the stage with the grade, bags,
        /// weights, parameters and place sent.
        /// </summary>
        private Lot Output(Lot from, string assignee, Amount amount, SaveWHLotProcessingDTO sent)
        {
            Lot lot;
            if (!string.IsNullOrEmpty(assignee))
            {
                lot = AtRest(from.WarehouseId, assignee, false);
            }
            else
            {
                lot = NewLot(from);
                lot.Direction = "OUT";
                lot.Crop = sent.cropProduceStageId ?? from.Crop;
                lot.Quality = sent.qualityId ?? from.Quality;
                lot.Certification = sent.certificationTypeId ?? from.Certification;
                lot.BagType = amount.BagType ?? from.BagType;
                lot.StandardWeight = sent.standardWeight;
                lot.Parameters = sent.whQualityParameters != null && sent.whQualityParameters.Count > 0 ? sent.whQualityParameters : lot.Parameters;
                Place(lot, sent.warehouseAreaId, sent.warehouseSubAreaId, sent.warehouseLocationZone, sent.warehouseLocationRow);
            }
            Add(lot, amount);
            lot.Date = Now;
            lot.History.Add(new ProcessHistory { processingStageId = from.Stage, dataDirection = "OUT", date = lot.Date });
            return lot;
        }

        private static void Place(Lot lot, int? areaId, int? subAreaId, string zone, long row)
        {
            lot.AreaId = areaId ?? lot.AreaId;
            lot.SubAreaId = subAreaId ?? lot.SubAreaId;
            lot.Zone = zone ?? lot.Zone;
            lot.Row = row > 0 ? row : lot.Row;
        }

        private static void Add(Lot lot, Amount amount)
        {
            lot.Bags += amount.Bags;
            lot.Gross += amount.Gross;
            lot.Net += amount.Net;
            lot.Tare += amount.Tare;
            lot.BagRows.AddRange(amount.Rows);
            lot.BagType = lot.BagType ?? amount.BagType;
        }

        /// <summary>
        /// Takes bags and weight out of a lot (refused when it does not hold the weight) and gives
        /// back the bag rows taken, the first ones. A lot with weight left keeps at least one bag.
        /// </summary>
        private static List<WhLotProcessingBagDataDTO> Take(Lot lot, int bags, double gross, double net, double tare)
        {
            if (gross > lot.Gross + Tolerance)
            {
                throw new Refused("Lot " + lot.Id + " holds " + lot.Gross + " kg, not " + gross);
            }
            lot.Gross = Math.Max(0, lot.Gross - gross);
            lot.Net = Math.Max(0, lot.Net - net);
            lot.Tare = Math.Max(0, lot.Tare - tare);
            lot.Bags = lot.Gross <= Tolerance ? 0 : Math.Max(1, lot.Bags - bags);
            List<WhLotProcessingBagDataDTO> taken = lot.BagRows.Take(bags).ToList();
            lot.BagRows.RemoveRange(0, taken.Count);
            return taken;
        }

        private static void Step(Lot lot, int stage, string direction)
        {
            lot.Stage = stage;
            lot.Direction = direction;
            lot.Date = Now;
            lot.History.Add(new ProcessHistory { processingStageId = stage, dataDirection = direction ?? "IN", date = lot.Date });
        }

        private static void Close(Lot lot, int stage, string direction)
        {
            Step(lot, stage, direction);
            lot.Active = false;
        }
    }
}
