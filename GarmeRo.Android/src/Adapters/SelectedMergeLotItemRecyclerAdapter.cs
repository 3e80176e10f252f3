/*
 * Shows the chosen lots as rows of lot ID, bag count, net weight, produce stage, processing stage
 * and processing date. OnCreateViewHolder inflates each row, finds its text views and hands them
 * to a MyView holder, and OnBindViewHolder fills them from the list entry at that position. The
 * list must not be null, since ItemCount reads its Count.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Helpers;
using GarmeRo.Models.LotsForMergeAndSplit;
using System;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.Adapters
{
    /// <summary>
    /// Read-only list of the lots chosen for the operation; no selection and no filtering.
    /// </summary>
    class SelectedMergeLotItemRecyclerAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Used while binding to read the stage string resource.
        /// </summary>
        Context mcontext;
        /// <summary>
        /// Kept by reference, so changes made by the caller show after a notify call.
        /// </summary>
        List<MergeSplitLotsDTO> SelectedLots;

        public SelectedMergeLotItemRecyclerAdapter(Context context, List<MergeSplitLotsDTO> selectedLots)
        {
            mcontext = context;
            SelectedLots = selectedLots;

        }

        /// <summary>
        /// The constructor stores only the root view; the text views come from the initializer in
        /// OnCreateViewHolder, so a holder built any other way has null views and binding throws.
        /// </summary>
        public class MyView : RecyclerView.ViewHolder
        {

            public View mMainView2 { get; set; }
            public TextView mLotName2 { get; set; }
            public TextView mBagCount2 { get; set; }
            public TextView mWeight2 { get; set; }
            public TextView mProductName2 { get; set; }
            public TextView mDateOfCompletion2 { get; set; }

            public TextView processingStageName { get; set; }
            public MyView(View view) : base(view)
            {

                mMainView2 = view;

            }
        }
        /// <summary>
        /// Read on every layout pass, so it follows the caller's list as soon as a notify call is
        /// made.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                return SelectedLots.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            MyView view = holder as MyView;
            view.mLotName2.Text = SelectedLots[position].warehouseLotDisplayId.ToString();
            view.mBagCount2.Text = SelectedLots[position].numberOfBags.ToString();

            view.mWeight2.Text = SelectedLots[position].netWeight.ToString();
            view.mProductName2.Text = SelectedLots[position].cropProduceStageName.ToString();
            // The stage name is joined directly to the stage string resource, with no space added
            // here.
            view.processingStageName.Text = SelectedLots[position].processingStageName + mcontext.Resources.GetString(Resource.String.stage);
            // warehouseLotProcessingDate holds Unix time, shown with the full month name, e.g. "05
            // March 2019".
            view.mDateOfCompletion2.Text = SelectedLots[position].warehouseLotProcessingDate.FromUnixTime().ToString("dd MMMM yyyy");
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Passing the parent with attachToRoot false applies the parent's layout params while
            // leaving RecyclerView to attach the row itself.
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.gridrow2, parent, false);
            TextView mLotName2 = itemView.FindViewById<TextView>(Resource.Id.grdLotName2);
            TextView mBagCount2 = itemView.FindViewById<TextView>(Resource.Id.grdLotbagcount2);
            TextView mWeight2 = itemView.FindViewById<TextView>(Resource.Id.grdLotWeight2);
            TextView mproductName2 = itemView.FindViewById<TextView>(Resource.Id.grdProduceName2);
            TextView mDateOfCompletion2 = itemView.FindViewById<TextView>(Resource.Id.grdLotdateofcompletion2);
            TextView processingStageName = itemView.FindViewById<TextView>(Resource.Id.psName2);
            // The stage view is hidden, although OnBindViewHolder still sets its text.
            processingStageName.Visibility = ViewStates.Gone;
            MyView view = new MyView(itemView)
            {
                mLotName2 = mLotName2,
                mBagCount2 = mBagCount2,
                mWeight2 = mWeight2,
                mProductName2 = mproductName2,
                mDateOfCompletion2 = mDateOfCompletion2,
                processingStageName = processingStageName
            };
            return view;
        }

    }
}
