/*
 * Getter and setter pair for a WHLOT display id string.
 */
namespace GarmeRo.Android.Contracts.NewLot
{
    public interface DryingContract
    {
        string GetWHLOTDisplayId();
        void SetWHLOTDisplayId(string wHLOTDisplayId);
    }
}
