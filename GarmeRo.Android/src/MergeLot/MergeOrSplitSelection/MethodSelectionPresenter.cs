/*
 * Passes each card tap straight to the matching navigation method on the view and keeps no state
 * beyond that view.
 */
namespace GarmeRo.Android.Views.MergeLot.MergeOrSplitSelection
{
    class MethodSelectionPresenter : IUserActionsListener
    {
        IView view;
        public MethodSelectionPresenter(IView view)
        {
            this.view = view;
            
        }
        public void clickedMergeCard()
        {
            view.mergeMethodSelected();
        }

        public void clickedSplitCard()
        {
            view.splitMethodSelected();
        }
    }
}
