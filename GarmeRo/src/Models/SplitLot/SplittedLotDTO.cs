/*
 * Defines one split part with gross, net and tare weight, a bag count and bag-type summaries. It
 * also defines the two nested shapes those summaries use: a summary per bag type with totals, and
 * a list of per-bag records. Nothing here computes or checks the totals, so whether they agree
 * with the bag list is up to the code that fills them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarmeRo.Models.SplitLot
{
    public class SplittedLotDTO
    {
        /// <summary>
        /// The JSON key is grossWieght, spelled the same as the property.
        /// </summary>
        [JsonProperty("grossWieght")]
        public double grossWieght { get; set; }

        [JsonProperty("netWeight")]
        public double netWeight { get; set; }

        [JsonProperty("numberOfBags")]
        public int numberOfBags { get; set; }

        [JsonProperty("tareWeight")]
        public double tareWeight { get; set; }

        [JsonProperty("whLotProcessingBagTypeSummaryDTOs")]
        public List<WhLotProcessingBagTypeSummaryDTO> whLotProcessingBagTypeSummaryDTOs { get; set; }

        /// <summary>
        /// A public field, not a property; under default settings Newtonsoft still writes and reads
        /// it as ishalfBag.
        /// </summary>
        public bool ishalfBag;
    }

    public class WhLotProcessingBagDataDTO
    {
        [JsonProperty("bagDisplayId")]
        public string bagDisplayId { get; set; }

        /// <summary>
        /// Non-nullable, unlike BagTypeDTO.bagTypeId, so a missing key gives 0.
        /// </summary>
        [JsonProperty("bagTypeId")]
        public int bagTypeId { get; set; }

        [JsonProperty("grossWeight")]
        public double? grossWeight { get; set; }

        [JsonProperty("netWeight")]
        public double? netWeight { get; set; }

        [JsonProperty("tareWeight")]
        public double? tareWeight { get; set; }
    }

    public class WhLotProcessingBagTypeSummaryDTO
    {
        [JsonProperty("bagTypeId")]
        public int bagTypeId { get; set; }

        [JsonProperty("numberOfBags")]
        public int numberOfBags { get; set; }

        [JsonProperty("totalGrossWeight")]
        public double totalGrossWeight { get; set; }

        [JsonProperty("totalNetWeight")]
        public double totalNetWeight { get; set; }

        [JsonProperty("totalTareWeight")]
        public double totalTareWeight { get; set; }

        [JsonProperty("whLotProcessingBagDataDTOs")]
        public List<WhLotProcessingBagDataDTO> whLotProcessingBagDataDTOs { get; set; }
    }
}
