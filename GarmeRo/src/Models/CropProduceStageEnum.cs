namespace GarmeRo.Models
{
    /// <summary>
    /// Crop produce stage ids (CropProduceStage.cropProduceStageId) that the app tests for.
    /// </summary>
    public enum CropProduceStageEnum
    {
        CherryProduce = 1
    }
}
