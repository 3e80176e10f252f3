/*
 * Shows each lot in its own row of the common_din_lot_item layout. Each row's holder forwards its
 * checkbox, its two input fields and its delete icon to blendAllListener, passing the row's
 * current position and the row's own views. Within this file the adapter only reads the lots, and
 * the listener handles any change to the inputs. blendAllListener has to be set before the user
 * touches a row, because every handler calls it without a null check.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.GenericProcessing.CommonDIN;
using GarmeRo.Models.Quality;

namespace GarmeRo.Android.Views.Adapters
{
    /// <summary>
    /// The lots chosen for a processing stage, one row each: the lot's bags, weight and grade,
    /// "whole lot", the bags or the weight to take, the half bag, and delete. The rows only report
    /// what the user does to blendAllListener, which keeps the lots' selections.
    /// </summary>
    public class CommonDINAdapter : RecyclerView.Adapter
    {
        private List<ActiveLotDTO> lots;

        public CommonDINCheckedChangeListener blendAllListener { get; set; }

        public CommonDINAdapter(List<ActiveLotDTO> lots, Context context, int processingStageId)
        {
            // The list is kept by reference, so lots the caller adds or removes show in ItemCount
            // once the adapter is notified.
            this.lots = lots;
        }

        public override int ItemCount
        {
            get { return lots.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast always succeeds, because OnCreateViewHolder only creates LotView holders.
            LotView row = holder as LotView;
            // Only the four read-only labels are filled from the lot here.
            row.lotName.Text = lots[position].warehouseLotDisplayId;
            row.lotGrade.Text = lots[position].cropProduceStageName;
            row.lotBags.Text = lots[position].numberOfBags.ToString();
            row.lotWeight.Text = lots[position].totalWeight.ToString();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.common_din_lot_item, parent, false);
            // Passing the adapter lets the holder reach blendAllListener when an event fires, not
            // when the holder is built.
            return new LotView(itemView, this);
        }

        public class LotView : RecyclerView.ViewHolder
        {
            public TextView lotName, lotGrade, lotBags, lotWeight, halfBagsText;
            public CheckBox blendAll;
            public EditText numberOfBags, weightToProcess;

            public LotView(View view, CommonDINAdapter adapter) : base(view)
            {
                lotName = view.FindViewById<TextView>(Resource.Id.lotName);
                lotGrade = view.FindViewById<TextView>(Resource.Id.lotGrade);
                lotBags = view.FindViewById<TextView>(Resource.Id.lotBags);
                lotWeight = view.FindViewById<TextView>(Resource.Id.lotWeight);
                halfBagsText = view.FindViewById<TextView>(Resource.Id.halfBagsText);
                blendAll = view.FindViewById<CheckBox>(Resource.Id.blendAll);
                numberOfBags = view.FindViewById<EditText>(Resource.Id.numberOfBags);
                weightToProcess = view.FindViewById<EditText>(Resource.Id.weightToProcess);
                // Handlers are attached once per holder, so recycling a row adds none.
                // AdapterPosition is read when the event fires, which gives the row's current
                // index.
                blendAll.CheckedChange += (sender, e) => adapter.blendAllListener.OnBlendAllCheckChanged(AdapterPosition, blendAll, numberOfBags, weightToProcess, halfBagsText);
                // The final true tells the listener the change came from the bag count field, and
                // false on the next line means the weight field.
                numberOfBags.AfterTextChanged += (sender, e) => adapter.blendAllListener.OnWeightValueChanges(AdapterPosition, blendAll, numberOfBags, weightToProcess, halfBagsText, true);
                weightToProcess.AfterTextChanged += (sender, e) => adapter.blendAllListener.OnWeightValueChanges(AdapterPosition, blendAll, numberOfBags, weightToProcess, halfBagsText, false);
                view.FindViewById<ImageView>(Resource.Id.deleteLot).Click += (sender, e) => adapter.blendAllListener.OnItemDeleteListener(AdapterPosition);
            }
        }
    }
}
