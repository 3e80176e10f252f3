namespace GarmeRo.Models.Disptach
{
    /// <summary>
    /// Reply to a dispatch: the latest status of the dispatched lot.
    /// </summary>
    public class DispatchResponseDTO : LatestLotStatus
    {
    }
}
