/*
 * Contracts for choosing between merging and splitting lots: card-click actions, the view's
 * reaction to each choice, and split-lot row selection by position.
 */
namespace GarmeRo.Android.Views.MergeLot.MergeOrSplitSelection
{
    public interface IUserActionsListener
    {
        void clickedMergeCard();
        void clickedSplitCard();
    }

    public interface IView
    {
        void mergeMethodSelected();
        void splitMethodSelected();
    }

    public interface SplitLotListener
    {
        void OnLotSelected(int position);
    }
}
