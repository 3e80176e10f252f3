/*
 * Shows lots in a RecyclerView as single-choice rows with radio buttons for picking the lot to
 * split, and lets a lot-ID search narrow them. The displayed list is mLots. The nested filter
 * keeps the unfiltered lots in _items and publishes the matches as a new mLots. A tap stores the
 * lot in selectedLot and then calls the SplitLotListener with the row's position. Binding checks
 * the radio only on the row whose lot ID equals selectedLot's, which keeps one choice across
 * scrolling and searching.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using GarmeRo.Helpers;
using GarmeRo.Android.Views.MergeLot.MergeOrSplitSelection;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Android.Views.Search;

namespace GarmeRo.Android.Views.Adapters
{
    class SplitLotItemRecyclerAdapter : RecyclerView.Adapter, IFilterable
    {
        Context mcontext;
        /// <summary>
        /// The lots being shown; the filter's results replace this list each time a search is
        /// published.
        /// </summary>
        List<MergeSplitLotsDTO> mLots;

        public SplitLotListener splitLotListener { get; set; }
        /// <summary>
        /// Full lot list captured on the first filter call; every later search runs against it.
        /// </summary>
        private List<MergeSplitLotsDTO> _items;

        RadioButton lastCheckedRadioButton;
        /// <summary>
        /// The lot last tapped, or null before any tap. Rows are matched to it by
        /// warehouseLotDisplayId rather than by reference, so the selection is still recognised
        /// after the filter installs a new mLots.
        /// </summary>
        public MergeSplitLotsDTO selectedLot;

        public SplitLotItemRecyclerAdapter(Context context, List<MergeSplitLotsDTO> mergelots, SplitLotListener splitLotListener)
        {
            mcontext = context;
            mLots = mergelots;
            this.splitLotListener = splitLotListener;
            Filter = new ProductFilter(this);
        }

        public class MyView : RecyclerView.ViewHolder
        {

            public View mMainView { get; set; }
            public TextView mLotName { get; set; }
            public TextView mBagCount { get; set; }
            public TextView mProductName { get; set; }
            public TextView mWeight { get; set; }
            public TextView mDateOfCompletion { get; set; }

            public RadioButton mradio { get; set; }
            public TextView processingStageName { get; set; }
            SplitLotItemRecyclerAdapter adapter;

            public MyView(View view, SplitLotItemRecyclerAdapter adapter) : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
                // The tap handler is attached once per holder. The initializer in
                // OnCreateViewHolder assigns the same radio button, found by the same ID.
                mradio = view.FindViewById<RadioButton>(Resource.Id.rbtnSelectLot);
                mradio.Click += LotSelected;
            }

            private void LotSelected(object sender, EventArgs e)
            {
                // Position indexes the current, possibly filtered, mLots. selectedLot is set before
                // the listener is called, so the callback sees the lot just chosen.
                adapter.selectedLot = adapter.mLots[this.Position];
                adapter.splitLotListener.OnLotSelected(this.Position);
            }
        }
        public Filter Filter { get; private set; }

        class ProductFilter : Filter
        {
            private readonly SplitLotItemRecyclerAdapter _adapter;

            public ProductFilter(SplitLotItemRecyclerAdapter adapter)
            {
                _adapter = adapter;
            }

            /// <summary>
            /// Android's Filter runs this on a worker thread. It builds a new list of matches and
            /// leaves mLots to PublishResults.
            /// </summary>
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var returnObj = new FilterResults();
                var results = new List<MergeSplitLotsDTO>();
                if (_adapter._items == null)
                    _adapter._items = _adapter.mLots;

                // A null constraint (a reset search) is searched as an empty text, which every lot
                // ID contains.
                if (constraint == null) constraint = new Java.Lang.String("");

                // For example, "7" keeps every lot whose display ID has a 7 anywhere in it, in
                // either case; an unset or empty _items gives zero results.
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

                constraint.Dispose();

                return returnObj;
            }

            /// <summary>
            /// On the UI thread, this turns the Java-wrapped matches back into MergeSplitLotsDTO
            /// objects, makes them mLots and redraws every row, which also re-applies the radio
            /// state from selectedLot.
            /// </summary>
            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                using (var values = results.Values)
                    _adapter.mLots = values.ToArray<Java.Lang.Object>()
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
                return mLots.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            MyView view = holder as MyView;
            view.mLotName.Text = mLots[position].warehouseLotDisplayId.ToString();
            view.mBagCount.Text = mLots[position].numberOfBags.ToString();

            view.mWeight.Text = mLots[position].netWeight.ToString();
            view.mProductName.Text = mLots[position].cropProduceStageName.ToString();
            // This is set even though OnCreateViewHolder hides the view; it reads as the stage
            // name with the stage suffix appended.
            view.processingStageName.Text = mLots[position].processingStageName + mcontext.Resources.GetString(Resource.String.stage);
            // FromUnixTime turns the processing date into a date, which is shown as a two-digit
            // day, the full month name and a four-digit year in the current culture.
            view.mDateOfCompletion.Text = mLots[position].warehouseLotProcessingDate.FromUnixTime().ToString("dd MMMM yyyy");

            // Only the row whose lot ID equals the selected lot's is checked, and every other bind
            // unchecks. Recycled rows drop stale ticks, and a row chosen earlier loses its check
            // only when it is next bound, because LotSelected itself doesn't notify the adapter.
            if (mLots != null && mLots.Count > 0 && selectedLot != null && mLots[position].warehouseLotDisplayId.Equals(selectedLot.warehouseLotDisplayId))
            {
                view.mradio.Checked = true;
            }
            else
            {
                view.mradio.Checked = false;
            }
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Rows inflate gridrow3 without attaching it to the parent, because RecyclerView
            // attaches rows itself.
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.gridrow3, parent, false);
            TextView mLotName = itemView.FindViewById<TextView>(Resource.Id.grdLotName3);
            TextView mBagCount = itemView.FindViewById<TextView>(Resource.Id.grdLotbagcount3);
            TextView mWeight = itemView.FindViewById<TextView>(Resource.Id.grdLotWeight3);
            TextView mProductName = itemView.FindViewById<TextView>(Resource.Id.grdProduceName);
            TextView mDateOfCompletion = itemView.FindViewById<TextView>(Resource.Id.grdLotdateofcompletion3);
            RadioButton mradio = itemView.FindViewById<RadioButton>(Resource.Id.rbtnSelectLot);
            TextView processingStageName = itemView.FindViewById<TextView>(Resource.Id.psName3);
            // The stage name view starts hidden on every row.
            processingStageName.Visibility = ViewStates.Gone;
            MyView view = new MyView(itemView, this)
            {
                mLotName = mLotName,
                mBagCount = mBagCount,
                mWeight = mWeight,
                mProductName = mProductName,
                mDateOfCompletion = mDateOfCompletion,
                mradio = mradio,
                processingStageName = processingStageName
            };
            return view;
        }


    }
}
