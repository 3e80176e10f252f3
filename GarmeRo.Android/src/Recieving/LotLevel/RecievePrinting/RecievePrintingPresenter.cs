/*
 * Presenter for the printing screen; it only keeps the view passed in.
 */
namespace GarmeRo.Android.Views.Recieving.LotLevel.RecievePrinting
{
    class RecievePrintingPresenter : IUserActionsListener
    {
        private IView view;

        public RecievePrintingPresenter(IView view)
        {
            this.view = view;
        }
    }
}
