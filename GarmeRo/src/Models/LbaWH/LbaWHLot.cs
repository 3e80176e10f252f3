namespace GarmeRo.Models.LbaWH
{
    /// <summary>
    /// Request body that saves a lot received into an LBA warehouse: a warehouse lot to save.
    /// </summary>
    public class LbaWHLot : SaveWHLotDTO
    {
    }
}
