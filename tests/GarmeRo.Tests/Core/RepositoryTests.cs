/*
 * Exercises the SQLite repositories for the print queue and the offline lots on one temporary
 * database folder shared by both tests. Each test first deletes everything in its table, so rows
 * left by the other test cannot change the counts. It then adds, reads back, deletes one entry and
 * clears. The Lot and Summary helpers build offline lots whose bag-type summaries each hold their
 * own bags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarmeRo.SQLite;
using Xunit;

namespace GarmeRo.Tests.Core
{
    /// <summary>
    /// The SQLite repositories on one temp database (SQLiteConnectionHelper keeps the first path).
    /// </summary>
    public class RepositoryTests
    {
        /// <summary>
        /// Creates a new GUID-named folder per run. Because the connection helper keeps the first
        /// path it sees, every call here must pass this same folder.
        /// </summary>
        private static readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garmero-db-" + Guid.NewGuid().ToString("N"))).FullName;

        [Fact]
        public void QRPrintQueue_KeepsRemovesAndClearsJobs()
        {
            QRPrintDataRepository.DeleteAllQRPrintData(folder);
            QRPrintDataRepository.AddQRPrintDataAsync(new QRPrintData { lotId = "L1", numOfBags = "10", grossWeight = "800" }, folder);
            QRPrintDataRepository.AddQRPrintDataAsync(new QRPrintData { lotId = "L2", numOfBags = "3" }, folder);

            List<QRPrintData> jobs = QRPrintDataRepository.GetAllQRPrintDataAsync(folder);
            // Jobs come back in the order they were added.
            Assert.Equal(new[] { "L1", "L2" }, jobs.Select(j => j.lotId));
            Assert.Equal("800", jobs[0].grossWeight);

            // Deleting by the job read back removes only that job.
            QRPrintDataRepository.DeleteQRPrintData(folder, jobs[0]);
            Assert.Equal("L2", Assert.Single(QRPrintDataRepository.GetAllQRPrintDataAsync(folder)).lotId);

            QRPrintDataRepository.DeleteAllQRPrintData(folder);
            Assert.Empty(QRPrintDataRepository.GetAllQRPrintDataAsync(folder));
        }

        [Fact]
        public void OfflineLots_ComeBackWithAllTheirBagTypesAndBags()
        {
            OffWHLotDataRepository.DeleteAllOffWHLotData(folder);
            OffWHLotDataRepository.AddOffWHLotDataAsync(Lot("G1", 2, Summary(1, "B1", "B2"), Summary(2, "B3")), folder);
            OffWHLotDataRepository.AddOffWHLotDataAsync(Lot("G2", 3, Summary(1, "B4")), folder);

            OffWHLotData lot = OffWHLotDataRepository.GetAllOffWHLotDataAsync(folder).Single(l => l.grnNo == "G1");
            // Both levels of nesting come back, with summaries in the order added and each holding
            // its own bags.
            Assert.Equal(new int?[] { 1, 2 }, lot.dbWhLotProcessingBagTypeSummaryDatas.Select(s => s.bagTypeId));
            Assert.Equal(new[] { "B1", "B2" }, lot.dbWhLotProcessingBagTypeSummaryDatas[0].dbWhLotProcessingBagDatas.Select(b => b.bagDisplayId));
            Assert.Equal("B3", Assert.Single(lot.dbWhLotProcessingBagTypeSummaryDatas[1].dbWhLotProcessingBagDatas).bagDisplayId);

            // Only G2 is at processing stage 3, so the stage query returns it alone.
            OffWHLotData forStage = Assert.Single(OffWHLotDataRepository.GetOffWHLotDataforProcess(folder, 3));
            Assert.Equal("B4", forStage.dbWhLotProcessingBagTypeSummaryDatas.Single().dbWhLotProcessingBagDatas.Single().bagDisplayId);

            OffWHLotDataRepository.DeleteOffWHLotData(folder, forStage);
            Assert.Equal("G1", Assert.Single(OffWHLotDataRepository.GetAllOffWHLotDataAsync(folder)).grnNo);
            OffWHLotDataRepository.DeleteAllOffWHLotData(folder);
            Assert.Empty(OffWHLotDataRepository.GetAllOffWHLotDataAsync(folder));
        }

        private static OffWHLotData Lot(string grnNo, int processingStageId, params DBWhLotProcessingBagTypeSummaryData[] summaries)
        {
            return new OffWHLotData { grnNo = grnNo, processingStageId = processingStageId, dbWhLotProcessingBagTypeSummaryDatas = summaries.ToList() };
        }

        private static DBWhLotProcessingBagTypeSummaryData Summary(int bagTypeId, params string[] bags)
        {
            // numberOfBags is the count of display IDs given, and each bag carries its summary's
            // bagTypeId.
            return new DBWhLotProcessingBagTypeSummaryData
            {
                bagTypeId = bagTypeId,
                numberOfBags = bags.Length,
                dbWhLotProcessingBagDatas = bags.Select(b => new DBWhLotProcessingBagData { bagDisplayId = b, bagTypeId = bagTypeId }).ToList()
            };
        }
    }
}
