namespace GarmeRo.Models.LbaWH
{
    /// <summary>
    /// A lot of the collection service, looked up by its display id to be received into an LBA
    /// warehouse; it has the shape of a warehouse's receiving lot.
    /// </summary>
    public class LbaCollectionLot : ActiveReceiveLots
    {
    }
}
