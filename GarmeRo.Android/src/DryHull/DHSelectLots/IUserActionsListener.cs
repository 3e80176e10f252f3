/*
 * Actions to request lots for a processing stage id and to request all processes.
 */
namespace GarmeRo.Android.Views.DryHull.DHSelectLots
{
    interface IUserActionsListener
    {
        void getAllLots(int processingStageId);
        void getAllProcesses();
    }
}
