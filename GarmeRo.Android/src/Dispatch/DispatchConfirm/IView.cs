/*
 * Public view contract with one callback, ShowSuccess, taking a bool.
 */
namespace GarmeRo.Android.Views.Dispatch.DispatchConfirm
{
   public interface IView
    {
        

        void ShowSuccess(bool v);
    }
}
