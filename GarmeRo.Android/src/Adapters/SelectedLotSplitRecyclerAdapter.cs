/*
 * Shows one row per entry of lotToSplit with its bag count, gross weight, a 1-based part number, a
 * half-bag radio button and an editable bag count. OnCreateViewHolder wraps each inflated row in a
 * MyView, whose constructor hooks the edit field's TextChanged and the radio button's Click. Both
 * handlers call the SplittedLotListener given to the constructor with the row's views, the entered
 * count and the row position. The adapter's currentFocusedPosition is set by a holder when the
 * typed count differs from the stored one, and it decides which row's edit field takes focus on
 * the next bind.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Models.SplitLot;
using GarmeRo.Android.Views.SplitLot.SplittedLots;

namespace GarmeRo.Android.Views.Adapters
{
    class SelectedLotSplitRecyclerAdapter : RecyclerView.Adapter
    {
        Context mcontext;
        /// <summary>
        /// Public so each MyView can read the stored bag count of its own row by position;
        /// ItemCount returns its Count.
        /// </summary>
        public List<SplittedLotDTO> lotToSplit { get; set; }
        int numberOfSplits;
        RadioButton lastCheckedRadioButton;
        /// <summary>
        /// Starts at 0, so on the first bind the first row's edit field requests focus.
        /// </summary>
        int currentFocusedPosition = 0;
        SplittedLotListener splittedLotListener;
        int lastCheckedRadioButtonPosition = 0;
        public  bool halfBagEnable = false;
        SelectedLotSplitRecyclerAdapter adapter;
        public SelectedLotSplitRecyclerAdapter(Context context, List<SplittedLotDTO> lotToSplit, int numberOfSplits, SplittedLotListener splittedLotListener, double halfweight)
        {

            this.mcontext = context;
            this.lotToSplit = lotToSplit;
            this.numberOfSplits = numberOfSplits;
            this.splittedLotListener = splittedLotListener;
            
            // Any positive halfweight enables the half-bag radio button on every row; zero or a
            // negative value keeps the default false.
            if (halfweight > 0)
                halfBagEnable = true;
            
            this.adapter = this;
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
            
            // This string must be whole-number text, because the same string is passed to
            // int.Parse further down.
            string bagCountText = (lotToSplit[position].numberOfBags == 0) ? "0" : lotToSplit[position].numberOfBags.ToString();
            string weightText = (lotToSplit[position].grossWieght == 0) ? "0" : lotToSplit[position].grossWieght.ToString();
            string partNumberText = (position + 1).ToString();
            myHolder.mLotName.Text = "";
            myHolder.mBagCount.ClearFocus();
            myHolder.mBagCount.Text = bagCountText;
            myHolder.mWeight.Text = weightText;

            myHolder.mPartNumber.Text = partNumberText;
            myHolder.mhalfBagRadioButton.Enabled = halfBagEnable;
            myHolder.mhalfBagRadioButton.Checked = lotToSplit[position].ishalfBag;

            // Focus follows currentFocusedPosition, and every other row clears focus, so a
            // recycled view does not keep the focus of the row it showed before.
            if (position == currentFocusedPosition)
            {
                myHolder.mDivisionOfBagsValue.RequestFocus();
            }
            else
            {

                myHolder.mDivisionOfBagsValue.ClearFocus();
            }

            // A stored count of 0 leaves the field empty, and 5 shows "5". Setting Text raises the
            // holder's TextChanged, but that handler reads empty text as "0" and compares it with
            // the stored count. Both cases therefore match, and binding alone does not notify the
            // listener.
            if (int.Parse(bagCountText) > 0)
            {
                myHolder.mDivisionOfBagsValue.Text = bagCountText;
            }
            else
            {
                myHolder.mDivisionOfBagsValue.Text = "";
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.item_selected_lot_split_lot, parent, false);

            var lotName = itemView.FindViewById<TextView>(Resource.Id.mTextLotID);

            var bagCount = itemView.FindViewById<TextView>(Resource.Id.mTextNumberOfBags);

            var weight = itemView.FindViewById<TextView>(Resource.Id.mTextWeight);
            var divisionOfBags = itemView.FindViewById<EditText>(Resource.Id.mEditTextDivisionOfBags);
            var rowId = itemView.FindViewById<TextView>(Resource.Id.mTextId);
            var halfbagRadioButton = itemView.FindViewById<RadioButton>(Resource.Id.mRadioButtonHalfBags);
            // The initializer runs after MyView's constructor and assigns the radio button and
            // edit field again from the same ids, so the handlers attached in the constructor stay
            // on the views the holder uses.
            var holder = new MyView(itemView, this) {
                mPartNumber = rowId,
                mLotName = lotName, mBagCount = bagCount, mWeight = weight, mDivisionOfBagsValue = divisionOfBags, mhalfBagRadioButton = halfbagRadioButton };

            return holder;
        }

        public class MyView : RecyclerView.ViewHolder
        {
            private SelectedLotSplitRecyclerAdapter adapter;
            private RadioButton lastCheckedRadioButton;
            string stringValue;
            public View mMainView { get; set; }
            public TextView mLotName { get; set; }
            public TextView mBagCount { get; set; }
            public TextView mWeight { get; set; }
            public TextView mPartNumber { get; set; }
            public EditText mDivisionOfBagsValue { get; set; }
            public RadioButton mhalfBagRadioButton { get; set; }

            public MyView(View view, SelectedLotSplitRecyclerAdapter adapter) : base(view)
            {

                this.mMainView = view;
                this.adapter = adapter;
                // Looked up here rather than left to the initializer, because the handlers below
                // must be attached inside the constructor, and the initializer's values are not
                // set until it returns.
                this.mhalfBagRadioButton = view.FindViewById<RadioButton>(Resource.Id.mRadioButtonHalfBags);

                this.mDivisionOfBagsValue = view.FindViewById<EditText>(Resource.Id.mEditTextDivisionOfBags);


                // Attached once per holder, so rebinding a recycled holder adds no further
                // handlers.
                this.mhalfBagRadioButton.Click += MhalfBagRadioButton_Click;
                this.mDivisionOfBagsValue.TextChanged += MDivisionOfBagsValue_TextChanged;

            }

            /// <summary>
            /// Notifies only when the typed count differs from the stored one, with empty text read
            /// as 0. For a stored count of 4, typing 2 records this row as focused and sends 2,
            /// while typing 4 again sends nothing.
            /// </summary>
            private void MDivisionOfBagsValue_TextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
            {
                string numberOfBagsValue = (adapter.lotToSplit[Position].numberOfBags == 0) ? "0" : adapter.lotToSplit[Position].numberOfBags.ToString();
                if (!numberOfBagsValue.Equals((mDivisionOfBagsValue.Text.Equals("")) ? "0" : mDivisionOfBagsValue.Text))

                {

                    adapter.currentFocusedPosition = this.Position;
                    adapter.splittedLotListener.OnValuesChanged(mBagCount, mWeight, mhalfBagRadioButton, (mDivisionOfBagsValue.Text.Equals("")) ? 0 : int.Parse(mDivisionOfBagsValue.Text), this.Position);
                }
            }

            /// <summary>
            /// Unlike the text handler, this notifies on every click without comparing values, and
            /// it passes the radio button itself along with the count.
            /// </summary>
            private void MhalfBagRadioButton_Click(object sender, EventArgs e)
            {


                adapter.splittedLotListener.OnValuesChanged(mBagCount, mWeight, mhalfBagRadioButton, (mDivisionOfBagsValue.Text.Equals("")) ? 0 : int.Parse(mDivisionOfBagsValue.Text), this.Position);

            }

        }
    }
}
