/*
 * A RecyclerView adapter that shows active lots as rows with the lot id, bag count, weight,
 * product, stage completion text and last processing date, plus an optional selection checkbox and
 * an info icon. Rows are bound from mActiveLots, and clicks on the checkbox and icon go to the two
 * listeners with the row's adapter position. The search filter swaps mActiveLots for the lots
 * whose display id contains the search text. The full list is kept in _items, which is captured on
 * the first filtering. Matches cross the Java boundary as Java objects and are converted back
 * before they are shown.
 */
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Search;
using GarmeRo.Helpers;
using GarmeRo.Models.Quality;
using GarmeRo.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Android.Widget.Filter;

namespace GarmeRo.Android.Views.DryHull.LotsInProcessing
{
    public class ActiveLotAdapter : RecyclerView.Adapter, IFilterable
    {
        /// <summary>
        /// The host fragment, used here only to read string resources.
        /// </summary>
        private Fragment mcontext;
        /// <summary>
        /// The unfiltered list, null until the first filtering, which copies the original
        /// mActiveLots reference into it so every later search runs over all lots rather than over
        /// the previous result.
        /// </summary>
        private List<ActiveLotDTO> _items;

        private GotoInfoListener gotoInfoListener;
        /// <summary>
        /// The list currently shown, which PublishResults replaces; ItemCount, binding and the
        /// click positions all refer to this filtered list.
        /// </summary>
        public List<ActiveLotDTO> mActiveLots { get; set; }
        public SelectbagListener selectBagListener { get; set; }

        /// <summary>
        /// Read by each MyView when it is created to decide whether the checkbox is shown and
        /// wired; it is set only in the constructor.
        /// </summary>
        private bool IsInteractive { get; set; }

        public ActiveLotAdapter(Fragment context, List<ActiveLotDTO> activeLots, SelectbagListener selectBagListener
            , bool IsInteractive, GotoInfoListener gotoInfoListener)
        {
            mcontext = context;
            mActiveLots = activeLots;
            this.selectBagListener = selectBagListener;
            this.IsInteractive = IsInteractive;
            this.gotoInfoListener = gotoInfoListener;
            Filter = new ProductFilter(this);
        }

        public Filter Filter { get; private set; }

        public override int ItemCount
        {
            // Counts the filtered list, so positions passed to the listeners index into
            // mActiveLots as it is after the latest search.
            get { return mActiveLots.Count; }
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast relies on every holder coming from OnCreateViewHolder.
            var item = holder as MyView;
            item.mLotName.Text = mActiveLots[position].warehouseLotDisplayId.ToString();
            item.mBagCount.Text = mActiveLots[position].numberOfBags.ToString();
            item.mWeight.Text = mActiveLots[position].totalWeight.ToString();
            item.mproductName.Text = mActiveLots[position].cropProduceStageName;
            // Holders are recycled, so the checked state is set again from the DTO on every bind;
            // clicks report the new state to the listener but do not write it to the DTO here.
            item.mcheckbox.Checked = mActiveLots[position].isSelected;
            // The stage name is looked up by processingStageId in the first cached entry's stage
            // list; the first match wins, and with no match the text is left empty.
            item.mCompletionDate.Text = "";
            foreach (var stage in UserUtils.CacheData()[0].processingStageDTO)
            {
                if (stage.processingStageId == mActiveLots[position].processingStageId)
                {
                    item.mCompletionDate.Text = stage.processingStageName + mcontext.Resources.GetString(Resource.String.completed_on);
                    break;
                }
            }
            // lastProcessingDate is read as Unix time and shown as a two-digit day, the full month
            // name and a four-digit year.
            item.mDateOfCompletion.Text = DateUtils.FromUnixTime(mActiveLots[position].lastProcessingDate).ToString("dd MMMM yyyy");

        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            View itemView = LayoutInflater.From(parent.Context).
               Inflate(Resource.Layout.RowActiveLotsItem, parent, false);

            TextView lotNameTxtView = itemView.FindViewById<TextView>(Resource.Id.lotname);
            TextView bagCounttextView = itemView.FindViewById<TextView>(Resource.Id.bagCount);
            TextView weighttextView = itemView.FindViewById<TextView>(Resource.Id.weight);
            TextView productNametextView = itemView.FindViewById<TextView>(Resource.Id.productName);
            TextView dateOfCompletion = itemView.FindViewById<TextView>(Resource.Id.dateOfCompletion);
            TextView mCompletion = itemView.FindViewById<TextView>(Resource.Id.mCompletion);
            CheckBox checkBox = itemView.FindViewById<CheckBox>(Resource.Id.selectbag);
            ImageView lotIcon = itemView.FindViewById<ImageView>(Resource.Id.lotIcon);

            // The static listItemPosition is checked only when a row view is created, so rows
            // built while it is above zero keep their completion text hidden.
            if (LandingPageActivity.listItemPosition>0)
            {
                mCompletion.Visibility = ViewStates.Gone;
            }
            // The initializer runs after the MyView constructor and assigns the same checkbox and
            // icon views the constructor already found and wired.
            return new MyView(itemView, this)
            {
                mCompletionDate = mCompletion,
                mLotName = lotNameTxtView,
                mBagCount = bagCounttextView,
                mWeight = weighttextView,
                mproductName = productNametextView,
                mDateOfCompletion = dateOfCompletion,
                mcheckbox = checkBox,
                mlotIcon = lotIcon
            };
        }

        public class MyView : RecyclerView.ViewHolder
        {
            private ActiveLotAdapter adapter;
            public View mMainView { get; set; }
            public TextView mLotName { get; set; }
            public TextView mBagCount { get; set; }
            public TextView mWeight { get; set; }
            public TextView mproductName { get; set; }
            public TextView mCompletionDate { get; set; }
            public TextView mDateOfCompletion { get; set; }
            public CheckBox mcheckbox { get; set; }

            public ImageView mlotIcon { get; set; }
            /// <summary>
            /// Click handlers are attached once per holder here rather than in OnBindViewHolder, so
            /// recycled rows never collect duplicate handlers.
            /// </summary>
            public MyView(View view, ActiveLotAdapter adapter) : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
                mcheckbox = view.FindViewById<CheckBox>(Resource.Id.selectbag);
                mlotIcon = view.FindViewById<ImageView>(Resource.Id.lotIcon);
                if (adapter.IsInteractive)
                {
                    mcheckbox.Click += onClickEvent;
                    mcheckbox.Visibility = ViewStates.Visible;
                }
                else
                {
                    mcheckbox.Visibility = ViewStates.Gone;
                }
                mlotIcon.Click += Gotoinfo;

            }

            private void Gotoinfo(object sender, EventArgs e)
            {
                // Position is the holder's position at click time, an index into the currently
                // filtered mActiveLots.
                adapter.gotoInfoListener.OnIconClicked(Position);
            }
            void onClickEvent(object sender, EventArgs e)
            {
                // The click has already toggled the box, so Checked is the new state.
                adapter.selectBagListener.onBagSelected(Position, mcheckbox.Checked);
            }
        }
        private class ProductFilter : Filter
        {
            private readonly ActiveLotAdapter _adapter;
            public ProductFilter(ActiveLotAdapter adapter)
            {
                _adapter = adapter;
            }
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var results = new FilterResults();
                var filteredProducts = new List<ActiveLotDTO>();
                if (_adapter._items == null)
                    _adapter._items = _adapter.mActiveLots;


                // A null constraint (a reset search) is searched as an empty text, which every lot
                // number contains.
                if (constraint == null) constraint = new Java.Lang.String("");

                if (_adapter._items != null && _adapter._items.Any())
                {
                    // The match is a case-insensitive substring test on the lot display id; for
                    // example the search text "ab" matches "LAB-12".
                    filteredProducts.AddRange(
                        _adapter._items.Where(result => result.warehouseLotDisplayId.ToLower().Contains(constraint.ToString().ToLower())));

                }

                // Android runs PerformFiltering off the UI thread and hands the results to
                // PublishResults, so the matches are packed as a Java object array.
                results.Values = Java.Lang.Object.FromArray(filteredProducts.Select(r => r.ToJavaObject()).ToArray());
                results.Count = filteredProducts.Count;

                constraint.Dispose();
                return results;
            }


            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                // Each Java object is converted back to an ActiveLotDTO, and the array wrapper is
                // disposed after the conversion.
                using (var values = results.Values)
                    _adapter.mActiveLots = values.ToArray<Java.Lang.Object>()
                        .Select(r => r.ToNetObject<ActiveLotDTO>()).ToList();

                // The whole list is replaced, so a full refresh is raised instead of item-level
                // notifications.
                _adapter.NotifyDataSetChanged();

                constraint?.Dispose();
                results.Dispose();
            }
        }

    }
}
