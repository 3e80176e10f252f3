/*
 * View contract with a single progress toggle taking a bool.
 */
namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_HOME
{
    interface IView
    {
        void ShowProgress(bool v);
    }
}
