/*
 * A record of lot, bag and location selections that implements ISerializable. GetObjectData writes
 * each of its six properties into SerializationInfo under a key equal to the property's name, and
 * a null info throws ArgumentNullException before anything is written.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace GarmeRo.Android.Models
{
  public  class NewDryingSelected: ISerializable
    {
        public string LotDisplayId { get; set; }
        public int NumberOfStdBags { get; set; }
        public double WeightOfLastBag { get; set; }
        public string WarehouseDisplayIdsSelected { get; set; }
        public int RowsSelected { get; set; }
        public string ZoneSelected { get; set; }


        /// <summary>
        /// The attribute demands SerializationFormatter permission of the immediate caller at link
        /// time.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new System.ArgumentNullException("info");

            // Each key repeats its property's name, so renaming a property without changing its
            // key keeps the old name in the serialized data.
            info.AddValue("LotDisplayId", LotDisplayId);
            info.AddValue("NumberOfStdBags", NumberOfStdBags);
            info.AddValue("WeightOfLastBag", WeightOfLastBag);
            info.AddValue("WarehouseDisplayIdsSelected", WarehouseDisplayIdsSelected);
            info.AddValue("RowsSelected", RowsSelected);
            info.AddValue("ZoneSelected", ZoneSelected);
        }
    }
}
