/*
 * Bundles the per-warehouse lookup lists read from one JSON object: certification types, areas,
 * sub-areas, stages, quality parameters, location rows and zones, warehouses, bag types and more.
 * A list whose key is absent stays null, not empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarmeRo.Models.Master
{
    public class CacheDTO
    {
        [JsonProperty("warehouseId")]
        public int? warehouseId { get; set; }

        [JsonProperty("certificationTypes")]
        public List<CertificationTypes> certificationTypes { get; set; }

        [JsonProperty("warehouseAreaDTO")]
        public List<WarehouseArea> warehouseAreaDTO { get; set; }

        [JsonProperty("warehouseSubAreaDTO")]
        public List<WarehouseSubArea> warehouseSubAreaDTO { get; set; }

        [JsonProperty("cropProduceStageDTO")]
        public List<CropProduceStage> cropProduceStageDTO { get; set; }

        /// <summary>
        /// Typed as object, so Newtonsoft fills it with JToken values such as JObject, and callers
        /// must read those by key.
        /// </summary>
        [JsonProperty("receivingTypesDTO")]
        public List<object> receivingTypesDTO { get; set; }

        [JsonProperty("processingCropProduceStageDTO")]
        public List<ProcessingCropProduceStageDTO> processingCropProduceStageDTO { get; set; }

        [JsonProperty("certification")]
        public List<Certification> certification { get; set; }

        /// <summary>
        /// Has no JsonProperty, so under default settings its key is the property name
        /// processingStageDTO.
        /// </summary>
        public List<ProcessingStageDTO> processingStageDTO { get; set; }

        [JsonProperty("qualityParameterDTOs")]
        public List<QualityParameterDTO> qualityParameterDTOs { get; set; }

        [JsonProperty("whLocationRowDTOs")]
        public List<WhLocationRowDTO> whLocationRowDTOs { get; set; }

        [JsonProperty("whLocationZoneDTOs")]
        public List<WhLocationZoneDTO> whLocationZoneDTOs { get; set; }

        /// <summary>
        /// The JSON key warehouseIdsForMTN differs from the property name; renaming the property
        /// changes nothing in the JSON, but changing the key string stops it being read.
        /// </summary>
        [JsonProperty("warehouseIdsForMTN")]
        public List<WarehouseDTO> warehouseDTOs { get; set; }

        /// <summary>
        /// Read from the key mtnids, not from the property name.
        /// </summary>
        [JsonProperty("mtnids")]
        public List<MtnDTO> mtnDTOs { get; set; }

        [JsonProperty("bagTypeDTOs")]
        public List<BagTypeDTO> bagTypeDTOs { get; set; }
    }
}
