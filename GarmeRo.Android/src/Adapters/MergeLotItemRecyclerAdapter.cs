/*
 * Shows lots that can be merged in a RecyclerView, one row per lot with a checkbox, and lets a
 * lot-ID search narrow the list. The adapter always draws from mMergeLots. The nested filter keeps
 * the unfiltered lots in _items and replaces mMergeLots with the matches, so the positions used in
 * binding and in checkbox clicks both index the subset being shown. Checkbox taps go straight to
 * the MergeMethodListener. The checked state drawn on bind is read back from the activity's
 * mergeLotList rather than stored in the adapter.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Search;
using GarmeRo.Helpers;
using GarmeRo.Models.LotsForMergeAndSplit;
using System;
using System.Collections.Generic;
using System.Linq;
using GarmeRo.Android.Views.MergeLot.MergeMethod;

namespace GarmeRo.Android.Views.Adapters
{
    class MergeLotItemRecyclerAdapter : RecyclerView.Adapter, IFilterable
    {
        Context mContext;
        /// <summary>
        /// The list being displayed; it starts as the caller's list and is swapped for a new list
        /// of matches each time filtering publishes.
        /// </summary>
        List<MergeSplitLotsDTO> mMergeLots;
        /// <summary>
        /// Unfiltered lots, captured on the first filtering call; every search after that runs
        /// against this list, so an empty search brings back every lot.
        /// </summary>
        private List<MergeSplitLotsDTO> _items;

        LandingPageActivity activity;
        public MergeMethodListener mergeMethodListener { get; set; }

        public MergeLotItemRecyclerAdapter(Context context, List<MergeSplitLotsDTO> mergelots, MergeMethodListener mergeMethodListener, LandingPageActivity activity)
        {
            mContext = context;
            this.activity = activity;
            mMergeLots = mergelots;
            this.mergeMethodListener = mergeMethodListener;
            // Created once per adapter; callers reach it through the IFilterable Filter property.
            Filter = new ProductFilter(this);
        }
        public class MyView : RecyclerView.ViewHolder
        {
            private MergeLotItemRecyclerAdapter adapter;

            public View mMainView { get; set; }
            public TextView mLotName { get; set; }
            public TextView mBagCount { get; set; }
            public TextView mproductName { get; set; }

            public TextView mWeight { get; set; }

            public TextView mDateOfCompletion { get; set; }

            public CheckBox mcheckbox { get; set; }

            public TextView processingStageName { get; set; }

            public MyView(View view, MergeLotItemRecyclerAdapter adapter) : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
                // The click handler is attached once per holder here. OnCreateViewHolder's
                // initializer later assigns mcheckbox again, but it is the same view found by the
                // same ID, so the handler stays on the widget that is shown.
                mcheckbox = view.FindViewById<CheckBox>(Resource.Id.cboBoxSelectLot);
                mcheckbox.Click += CheckboxClicked;
            }
            private void CheckboxClicked(object sender, EventArgs e)
            {
                // Position is the row's index in the current, possibly filtered, mMergeLots, so
                // the lot reported is the one the user sees; the new checked state and that
                // position are passed along with it.
                adapter.mergeMethodListener.LotSelectedForMerge(adapter.mMergeLots[this.Position], mcheckbox.Checked, Position);
            }

        }

        public Filter Filter { get; private set; }

        class ProductFilter : Filter
        {
            private readonly MergeLotItemRecyclerAdapter _adapter;

            public ProductFilter(MergeLotItemRecyclerAdapter adapter)
            {
                _adapter = adapter;
            }

            /// <summary>
            /// Android's Filter runs this off the UI thread. It builds a new list of matches and
            /// leaves the shown list alone until PublishResults runs.
            /// </summary>
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var returnObj = new FilterResults();
                var results = new List<MergeSplitLotsDTO>();
                if (_adapter._items == null)
                    _adapter._items = _adapter.mMergeLots;

                // A null constraint (a reset search) is searched as an empty text, which every lot
                // ID contains.
                if (constraint == null) constraint = new Java.Lang.String("");

                // For example, a search for "ab" keeps a lot whose ID is "LOT-AB12", because both
                // sides are lowercased before Contains; an unset or empty _items gives zero
                // results.
                if (_adapter._items != null && _adapter._items.Any())
                {
                    // Compare constraint to all names lowercased. 
                    // It they are contained they are added to results.
                    results.AddRange(
                        _adapter._items.Where(
                            result => result.warehouseLotDisplayId.ToLower().Contains(constraint.ToString().ToLower())));
                }

                // Nasty piece of .NET to Java wrapping, be careful with this!
                returnObj.Values = FromArray(results.Select(r => r.ToJavaObject()).ToArray());
                returnObj.Count = results.Count;

                // This releases the constraint, or the empty string made above, once its text has
                // been read.
                constraint.Dispose();

                return returnObj;
            }

            /// <summary>
            /// Runs on the UI thread. It converts the Java-wrapped matches back to
            /// MergeSplitLotsDTO, makes them the displayed list and redraws every row; the using
            /// block releases the wrapper once its items are copied.
            /// </summary>
            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                using (var values = results.Values)
                    _adapter.mMergeLots = values.ToArray<Java.Lang.Object>()
                        .Select(r => r.ToNetObject<MergeSplitLotsDTO>()).ToList();
                _adapter.NotifyDataSetChanged();

                // Don't do this and see GREF counts rising
                constraint?.Dispose();
                results.Dispose();
            }
        }

        public override int ItemCount
        {
            get
            {
                return mMergeLots.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            MyView view = holder as MyView;
            view.mLotName.Text = mMergeLots[position].warehouseLotDisplayId.ToString();
            view.mBagCount.Text = mMergeLots[position].numberOfBags.ToString();

            view.mWeight.Text = mMergeLots[position].netWeight.ToString();
            view.mproductName.Text = mMergeLots[position].cropProduceStageName.ToString();
            // This is filled in even though OnCreateViewHolder hides the view; it holds the stage
            // name followed by the stage suffix string.
            view.processingStageName.Text = mMergeLots[position].processingStageName + mContext.Resources.GetString(Resource.String.stage);
            
            // The checked state is recomputed on every bind from the activity's selection list, so
            // a recycled row doesn't keep the tick of a lot it showed before.
            if (activity.mergeLotList.Contains(mMergeLots[position]))
            {
                view.mcheckbox.Checked = true;
            }
            else
            {
                view.mcheckbox.Checked = false;
            }
            // FromUnixTime turns the processing date into a date, which is shown as a two-digit
            // day, the full month name and a four-digit year in the current culture.
            view.mDateOfCompletion.Text = mMergeLots[position].warehouseLotProcessingDate.FromUnixTime().ToString("dd MMMM yyyy");
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each row inflates gridrow1 without attaching it to the parent, because RecyclerView
            // attaches rows itself.
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.gridrow1, parent, false);
            TextView mLotName = itemView.FindViewById<TextView>(Resource.Id.grdLotName);
            TextView mBagCount = itemView.FindViewById<TextView>(Resource.Id.grdLotbagcount);
            TextView mWeight = itemView.FindViewById<TextView>(Resource.Id.grdLotWeight);
            TextView mproductName = itemView.FindViewById<TextView>(Resource.Id.grdProduceName);
            TextView mDateOfCompletion = itemView.FindViewById<TextView>(Resource.Id.grdLotdateofcompletion);
            CheckBox mcheckbox = itemView.FindViewById<CheckBox>(Resource.Id.cboBoxSelectLot);
            TextView processingStageName = itemView.FindViewById<TextView>(Resource.Id.psName);

            // The stage name view starts hidden on every row.
            processingStageName.Visibility = ViewStates.Gone;
            MyView view = new MyView(itemView, this)
            {
                mLotName = mLotName,
                mBagCount = mBagCount,
                mWeight = mWeight,
                mproductName = mproductName,
                mDateOfCompletion = mDateOfCompletion,
                mcheckbox = mcheckbox,
                processingStageName = processingStageName
            };
            return view;
        }
    }
}
