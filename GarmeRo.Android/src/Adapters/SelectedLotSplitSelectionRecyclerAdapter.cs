/*
 * Shows one row per entry of lotToSplit with an empty name, a bag count and weight fixed at "0", a
 * 1-based part number and an edit field. Text typed into a row's edit field is stored as an int in
 * the public static editValueText, at that row's adapter position; empty text is stored as 0. The
 * constructor creates the list with numberOfSplits zeros, so each new adapter replaces the values
 * of the one before it.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Models.SplitLot;

namespace GarmeRo.Android.Views.Adapters
{
    class SelectedLotSplitSelectionRecyclerAdapter: RecyclerView.Adapter
    {
        Context mcontext;
        List<SplittedLotDTO> lotToSplit;
        int numberOfSplits;
        /// <summary>
        /// Writes index by adapter position, so the list needs at least as many slots as lotToSplit
        /// has rows; numberOfSplits sets that size.
        /// </summary>
        public static List<int> editValueText;

        public SelectedLotSplitSelectionRecyclerAdapter(Context context, List<SplittedLotDTO> lotToSplit, int numberOfSplits)
        {

            this.mcontext = context;
            this.lotToSplit = lotToSplit;
            this.numberOfSplits = numberOfSplits;
            // new int[numberOfSplits] gives one zero per split, so 3 splits give the list [0, 0,
            // 0].
            editValueText = new List<int>(new int[numberOfSplits]);
        }

        public override int ItemCount
        {
            get
            {
                return lotToSplit.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            var myHolder = holder as MyView;

            string partNumberText = (position + 1).ToString();
            myHolder.mLotName.Text = "";
            myHolder.mBagCount.Text = "0";
            myHolder.mWeight.Text = "0";
            myHolder.mPartNumber.Text = partNumberText;

            // The handler is added on every bind and never removed; every handler writes the slot
            // of the row's current position, so a recycled row writes only its own count.
            myHolder.mDivisionOfBagsValue.TextChanged += (s, e) => {
                // Clearing the field writes 0 rather than keeping the earlier count, and "12"
                // stores 12.
                if (myHolder.mDivisionOfBagsValue.Text != "")
                {
                    editValueText[myHolder.AdapterPosition] = Convert.ToInt32(myHolder.mDivisionOfBagsValue.Text);
                }
                else
                {
                    editValueText[myHolder.AdapterPosition] = 0;
                }
            };
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            // Inflated with the context given to the constructor rather than the parent's, and not
            // attached; the RecyclerView adds the row itself.
            var itemView = LayoutInflater.From(mcontext)
                .Inflate(Resource.Layout.item_selected_lot_split_lot_selection, parent, false);

            var lotName = itemView.FindViewById<TextView>(Resource.Id.mTextLotIDselection);

            var bagCount = itemView.FindViewById<TextView>(Resource.Id.mTextNumberOfBagss);

            var weight = itemView.FindViewById<TextView>(Resource.Id.mTextWeights);
            var divisionOfBags = itemView.FindViewById<EditText>(Resource.Id.mEditTextDivisionOfBagss);
            var rowId = itemView.FindViewById<TextView>(Resource.Id.mTextIds);
            var holder = new MyView(itemView) { mPartNumber = rowId, mLotName = lotName, mBagCount = bagCount, mWeight = weight, mDivisionOfBagsValue = divisionOfBags };

            return holder;
        }

        public class MyView : RecyclerView.ViewHolder
        {

            public View mMainView { get; set; }
            public TextView mLotName { get; set; }
            public TextView mBagCount { get; set; }
            public TextView mWeight { get; set; }
            public TextView mPartNumber { get; set; }
            public EditText mDivisionOfBagsValue { get; set; }

            public MyView(View view) : base(view)
            {

                this.mMainView = view;
            }
        }
    }
}
