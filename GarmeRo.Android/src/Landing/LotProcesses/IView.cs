/*
 * View contract with one parameterless callback, loadNextScreen.
 */
namespace GarmeRo.Android.Views.Landing.LotProcesses
{
    internal interface IView
    {
        void loadNextScreen();
    }
}
