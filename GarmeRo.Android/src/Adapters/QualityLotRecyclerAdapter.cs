/*
 * Shows active warehouse lots as tappable cards with ID, bag count, total weight, processing stage
 * name and last processing date and time. A text search on the lot display ID filters the cards. A
 * row tap first stores the lot in the one-slot getSelectedWarehouseLot list and then notifies the
 * IRowClickListener, which reads the selection from there. ProductFilter keeps the first full list
 * in _items and replaces mWarehouseLots with each search's matches. The shown list can therefore
 * shrink and grow while the original stays the source of every search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarmeRo.Android.Views.Quality.Quality;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Models.Quality;
using GarmeRo.Helpers;
using GarmeRo.Utils;
using GarmeRo.Android.Views.Search;

namespace GarmeRo.Android.Views.Adapters
{
    public class QualityLotRecyclerAdapter : RecyclerView.Adapter , IFilterable
    {
        private Activity context;

        private IRowClickListener rowClickListener;

        private WarehouseReceiptPresenter presenter;

        /// <summary>
        /// The full unfiltered list, captured on the first filtering pass and null until then.
        /// </summary>
        List<ActiveLotDTO> _items;

        /// <summary>
        /// The list currently shown. ProductFilter swaps it for the matches of each search.
        /// </summary>
        public List<ActiveLotDTO> mWarehouseLots;

        /// <summary>
        /// A one-slot holder for the tapped lot. It starts with a null entry so OnClick can assign
        /// index 0 without adding.
        /// </summary>
        public List<ActiveLotDTO> getSelectedWarehouseLot;

        public QualityLotRecyclerAdapter(Activity context, List<ActiveLotDTO> warehouselotsReceipts , WarehouseReceiptPresenter presenter , IRowClickListener rowClickListener)
        {
            this.context = context;
            mWarehouseLots = warehouselotsReceipts;
            this.presenter = presenter;
            this.rowClickListener = rowClickListener;
            getSelectedWarehouseLot = new List<ActiveLotDTO>(new ActiveLotDTO[1]);
            Filter = new ProductFilter(this);
        }

        public override int ItemCount => mWarehouseLots.Count;

        public Filter Filter { get; private set; }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var myHolder = holder as MyView;
            // Shows iconumber when it is not null and otherwise warehouseLotDisplayId. The filter
            // searches warehouseLotDisplayId only.
            myHolder.mWarehouseLotDisplayID.Text = mWarehouseLots[position].iconumber ?? mWarehouseLots[position].warehouseLotDisplayId;

            myHolder.mBagCount.Text = mWarehouseLots[position].numberOfBags.ToString();

            myHolder.mNetWeight.Text = mWarehouseLots[position].totalWeight.ToString();

            // The stage name is looked up in the first cached entry's stages. If no id matches,
            // the label is left empty.
            myHolder.mProcessStage.Text = "";
            foreach (var c in UserUtils.CacheData()[0].processingStageDTO)
            {
                if (c.processingStageId == mWarehouseLots[position].processingStageId)
                {
                    myHolder.mProcessStage.Text = c.processingStageName;
                }
            }

            // The date and the time labels are both formatted from the same Unix timestamp,
            // converted by DateUtils.FromUnixTime.
            myHolder.mReceivingDate.Text = DateUtils.FromUnixTime(mWarehouseLots[position].lastProcessingDate).ToString("dd MMMM yy");
            myHolder.mReceivingTime.Text = DateUtils.FromUnixTime(mWarehouseLots[position].lastProcessingDate).ToString("hhhmm");
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.warehouse_warehouselot_cardview_Quality, parent, false);

            TextView mWarehouseLotDisplayID = itemView.FindViewById<TextView>(Resource.Id.tvWhLot_id);
            TextView mBagCount = itemView.FindViewById<TextView>(Resource.Id.tvBag_count);
            TextView mNetWeight = itemView.FindViewById<TextView>(Resource.Id.tVNetWeight);
            TextView mReceivingDate = itemView.FindViewById<TextView>(Resource.Id.tVReceivingDate);
            TextView mReceivingTime = itemView.FindViewById<TextView>(Resource.Id.tVReceivingTime);
            TextView mProcessStage = itemView.FindViewById<TextView>(Resource.Id.tvProcessStage);
            LinearLayout mRecyclerRow = itemView.FindViewById<LinearLayout>(Resource.Id.recyclerRow);

            MyView myHolder = new MyView(itemView , this)
            {
                mProcessStage = mProcessStage,
                mWarehouseLotDisplayID = mWarehouseLotDisplayID,
                mBagCount = mBagCount,
                mNetWeight = mNetWeight,
                mReceivingDate = mReceivingDate,
                mReceivingTime = mReceivingTime,
                mRecyclerRow = mRecyclerRow
            };

            return myHolder;
        }

        public class MyView : RecyclerView.ViewHolder, View.IOnClickListener
        {
            public QualityLotRecyclerAdapter adapter;

            public View mMainView { get; set; }

            public TextView mWarehouseLotDisplayID { get; set; }
            public TextView mBagCount { get; set; }
            public TextView mNetWeight { get; set; }

            public TextView mReceivingDate { get; set; }
            public TextView mReceivingTime { get; set; }
            public TextView mProcessStage { get; set; }

            public LinearLayout mRecyclerRow { get; set; }

            public MyView(View view ,QualityLotRecyclerAdapter adapter) : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
                mRecyclerRow = view.FindViewById<LinearLayout>(Resource.Id.recyclerRow);
                mRecyclerRow.SetOnClickListener(this);
            }

            public void OnClick(View v)
            {
                if (v == mRecyclerRow)
                {
                    // onRowClicked takes no arguments, so the selection is stored first for the
                    // listener to read from getSelectedWarehouseLot[0].
                    adapter.getSelectedWarehouseLot[0] = adapter.mWarehouseLots[Position];
                    adapter.rowClickListener.onRowClicked();
                }
                
            }
        }

        /// <summary>
        /// A filter bound to one adapter that reads and writes its _items and mWarehouseLots fields
        /// directly.
        /// </summary>
        private class ProductFilter : Filter
        {
            private readonly QualityLotRecyclerAdapter _adapter;

            public ProductFilter(QualityLotRecyclerAdapter adapter) {
                _adapter = adapter;
            }

            /// <summary>
            /// Runs off the UI thread, as Android's Filter does. It builds the matches from _items
            /// by lower-casing both sides and testing whether warehouseLotDisplayId contains the
            /// text.
            /// </summary>
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                FilterResults results = new FilterResults();

                var items = new List<ActiveLotDTO>();
                

                // Captured once, so later searches keep filtering the original list rather than
                // the shrunken mWarehouseLots. Example: with lots WL-10 and WL-20, searching 1
                // shows WL-10 alone, and clearing the search shows both again.
                if (_adapter._items == null)
                    _adapter._items = _adapter.mWarehouseLots;

                // A null constraint (a reset search) is searched as an empty text, which every lot
                // ID contains.
                if (constraint == null)
                    constraint = new Java.Lang.String("");

                if (_adapter._items != null && _adapter._items.Any())
                {
                    items.AddRange(_adapter._items
                            .Where(result =>
                                result.warehouseLotDisplayId.ToLower().Contains(constraint.ToString().ToLower())));
                }

                // FilterResults carries Java objects, so each lot is converted to a Java object
                // here and back again in PublishResults.
                results.Values = Java.Lang.Object.FromArray(items.Select(r => r.ToJavaObject()).ToArray());
                results.Count = items.Count;
                constraint.Dispose();

                return results;
            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                // Runs on the UI thread. The matches become the shown list, and
                // NotifyDataSetChanged redraws every row.
                using (var values = results.Values)
                    _adapter.mWarehouseLots = values.ToArray<Java.Lang.Object>()
                        .Select(r => r.ToNetObject<ActiveLotDTO>()).ToList();

                _adapter.NotifyDataSetChanged();

                constraint?.Dispose();
                results.Dispose();
            }
        }

    }
}
