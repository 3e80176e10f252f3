/*
 * Plain data holders with public get/set properties and no behavior: a bag's number and weight; a
 * lot's name, bag count, weight and completion date as strings, plus a stage id and standard and
 * tare weights; a quality parameter's type and value; and a warehouse receipt's display id, bag
 * count, net weight and receiving date.
 */
using System;

namespace GarmeRo.Android.Models
{
  public class BagDetails
    {
        public int BagNumber { get; set; }
        public double BagWeight { get; set; }
    }
    public class Lots
    {
        public string LotName { get; set; }
        public string BagCount { get; set; }
        public string Weight { get; set; }
        public string DateOfCompletion { get; set; }
        public long ProcessStageID { get; set; }
        public long StandardWeight { get; set; }
        public double TareWeight { get; set; }
    }
    public class QualityParameters
    {
        public string ParameterType { get; set; }
        public double ParameterValue { get; set; }
    }

    public class WarehouseReceipts
    {
        public string WarehouseLotDisplayID { get; set; }
        public int BagsCount { get; set; }
        public Double NetWeight { get; set; }
        public string ReceivingDate { get; set; }
    }
}
