/*
 * Declares FetchOrderNumbers, the screen's single parameterless action.
 */
namespace GarmeRo.Android.Views.Dispatch.DispatchEdit
{
    internal interface IUserActions
    {
        void FetchOrderNumbers();
    }
}
