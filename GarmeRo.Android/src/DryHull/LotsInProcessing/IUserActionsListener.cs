/*
 * Declares a single parameterless action, getAllProcesses, for this screen.
 */
namespace GarmeRo.Android.Views.DryHull.LotsInProcessing
{
    interface IUserActionsListener
    {
        void getAllProcesses();
    }
}
