namespace GarmeRo.Android.Models
{
    /// <summary>
    /// Details of a lot chosen for drying.
    /// </summary>
    public class DryingLotDetails
    {
        public string LotDisplayId { get; set; }
        /// <summary>
        /// Declared long, while NewDryingSelected keeps its bag count as int.
        /// </summary>
        public long numberOfBags{get;set;} //No. of Bags
        public double totalWeightOfBags { get; set; } // Weight of Bags
        public string receivingDate { get; set; }
    }
}
