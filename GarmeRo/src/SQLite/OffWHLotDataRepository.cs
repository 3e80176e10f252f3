/*
 * Saves and loads lots together with their bag-type summaries and bags in a SQLite file, using
 * SQLiteNetExtensions to link the three levels. Every method opens its connection through
 * SQLiteConnectionHelper.InitialSetup with the given path, and the class holds no connection of
 * its own. Saving inserts each level from the top down and then lets UpdateWithChildren write the
 * links. Reading lists the lots, then reloads each lot and each of its summaries with children so
 * that the bags come back filled in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SQLite;
using SQLiteNetExtensions.Extensions;

namespace GarmeRo.SQLite
{
    public class OffWHLotDataRepository
    {
        /// <summary>
        /// Order matters: each row must be inserted before UpdateWithChildren so its Id exists.
        /// That call then writes the foreign keys into the children. A null summary or bag list
        /// throws.
        /// </summary>
        public static void AddOffWHLotDataAsync(OffWHLotData offWHLotData, String filepath)
        {
            SQLiteConnection database = SQLiteConnectionHelper.InitialSetup(filepath);
            // The lot row must exist before its summaries can be linked to it.
            database.Insert(offWHLotData);
            foreach (DBWhLotProcessingBagTypeSummaryData dBWhLotProcessingBagTypeSummaryData in offWHLotData.dbWhLotProcessingBagTypeSummaryDatas)
            {
                database.Insert(dBWhLotProcessingBagTypeSummaryData);
                foreach (DBWhLotProcessingBagData dBWhLotProcessingBagData in dBWhLotProcessingBagTypeSummaryData.dbWhLotProcessingBagDatas) {
                    database.Insert(dBWhLotProcessingBagData);
                }
                // Runs after the inner loop so every bag already has a row when the summary's
                // links to its bags are written.
                database.UpdateWithChildren(dBWhLotProcessingBagTypeSummaryData);
            }
            //update the children by reference changes
            database.UpdateWithChildren(offWHLotData);

            
        }

        public static List<OffWHLotData> GetAllOffWHLotDataAsync(String filepath)
        {
            SQLiteConnection database = SQLiteConnectionHelper.InitialSetup(filepath);
            // Table fills only plain columns, so the summary lists on these objects are rebuilt
            // below.
            List<OffWHLotData> offWHLotData = database.Table<OffWHLotData>().ToList();
            List<DBWhLotProcessingBagTypeSummaryData> dBWhLotProcessingBagTypeSummaryDataList = database.Table<DBWhLotProcessingBagTypeSummaryData>().ToList();
            List<DBWhLotProcessingBagData> dBWhLotProcessingBagDataList = database.Table<DBWhLotProcessingBagData>().ToList();
            
            //to show data under offWHLotData
            foreach (OffWHLotData data in offWHLotData) {
                // Reloads the lot by lotId with one level of children: its summaries come back,
                // but their bags do not.
                OffWHLotData offWHLot = database.GetWithChildren<OffWHLotData>(data.lotId);
                // When the lot has no summaries, the list on data is left as Table produced it.
                if (offWHLot.dbWhLotProcessingBagTypeSummaryDatas != null && offWHLot.dbWhLotProcessingBagTypeSummaryDatas.Count > 0) {
                    // A new list is built rather than reusing offWHLot's, so that each summary can
                    // be swapped for a copy that carries its bags.
                    data.dbWhLotProcessingBagTypeSummaryDatas = new List<DBWhLotProcessingBagTypeSummaryData>();
                    // Example: a lot with two summaries costs three GetWithChildren reads, one for
                    // the lot and one for each summary.
                    foreach (DBWhLotProcessingBagTypeSummaryData summary in offWHLot.dbWhLotProcessingBagTypeSummaryDatas)
                        data.dbWhLotProcessingBagTypeSummaryDatas.Add(database.GetWithChildren<DBWhLotProcessingBagTypeSummaryData>(summary.Id));
                }
                
            }

            // The returned objects are those from the Table query, now carrying the rebuilt
            // summaries.
            return offWHLotData;
            
        }

        /// <summary>
        /// Removes only the lot row; summary and bag rows remain.
        /// </summary>
        public static void DeleteOffWHLotData(String filepath, OffWHLotData offWHLotData)
        {
            SQLiteConnection database = SQLiteConnectionHelper.InitialSetup(filepath);
            // Delete finds the row by the object's primary key.
            database.Delete(offWHLotData);
        }

        public static void DeleteAllOffWHLotData(String filepath)
        {
            SQLiteConnection database = SQLiteConnectionHelper.InitialSetup(filepath);
            // Clears the lot table only, so summary and bag rows stay behind here as well.
            database.DeleteAll<OffWHLotData>();
        }

        /// <summary>
        /// Loads lots the same way as GetAllOffWHLotDataAsync, restricted to one processing stage.
        /// </summary>
        public static List<OffWHLotData> GetOffWHLotDataforProcess(String filepath,int processingStageId)
        {
            SQLiteConnection database = SQLiteConnectionHelper.InitialSetup(filepath);

            // Parameterised filter; lots with a null processingStageId never match.
            List<OffWHLotData> offWHLotDataList = database.Query<OffWHLotData>("select * from OffWHLotData where processingStageId=?", processingStageId);

            List<DBWhLotProcessingBagTypeSummaryData> dBWhLotProcessingBagTypeSummaryDataList = database.Table<DBWhLotProcessingBagTypeSummaryData>().ToList();
            List<DBWhLotProcessingBagData> dBWhLotProcessingBagDataList = database.Table<DBWhLotProcessingBagData>().ToList();

            //to show data under offWHLotData
            foreach (OffWHLotData data in offWHLotDataList)
            {
                // Uses the same per-lot reload as above; when the query returns no rows the loop
                // is skipped and an empty list is returned.
                OffWHLotData offWHLot = database.GetWithChildren<OffWHLotData>(data.lotId);
                if (offWHLot.dbWhLotProcessingBagTypeSummaryDatas != null && offWHLot.dbWhLotProcessingBagTypeSummaryDatas.Count > 0)
                {
                    data.dbWhLotProcessingBagTypeSummaryDatas = new List<DBWhLotProcessingBagTypeSummaryData>();
                    foreach (DBWhLotProcessingBagTypeSummaryData summary in offWHLot.dbWhLotProcessingBagTypeSummaryDatas)
                        data.dbWhLotProcessingBagTypeSummaryDatas.Add(database.GetWithChildren<DBWhLotProcessingBagTypeSummaryData>(summary.Id));
                }

            }



            return offWHLotDataList;
        }
    }
}
