/*
 * Declares a single action, SaveDispatchLot, which takes a DispatchDTO.
 */
namespace GarmeRo.Android.Views.Dispatch.DispatchConfirm
{
    internal interface IUserActions
    {
        

       void SaveDispatchLot(GarmeRo.Models.Disptach.DispatchDTO dto);
    }
}
