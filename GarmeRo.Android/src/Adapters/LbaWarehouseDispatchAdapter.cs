/*
 * Binds a list of lots to recycler cards showing each lot's display id, gross weight, processing
 * date and processing stage name, with one radio button per card. OnCreateViewHolder inflates a
 * card and wraps it in a MyView holder. The holder's radio click stores the clicked position in
 * SelectedItemPosition and passes it to the DispatchListListener given to the constructor. At bind
 * time each radio's checked state is taken from the lot's isSelected flag. The adapter never
 * changes that flag itself, so the listener side has to update the flags and refresh the list for
 * a selection to persist across rebinding.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Utilities;
using GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH.SelectLBALot;
using GarmeRo.Models.LbaWH;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.Adapters
{
    class LbaWarehouseDispatchAdapter : RecyclerView.Adapter
    {
        private Context mcontext;
        private RadioButton lastCheckedRadioButton;
        /// <summary>
        /// ItemCount reads this list each time it is asked, so replacing or changing the list needs
        /// a notify call before the view shows the change.
        /// </summary>
        public List<ActiveReceiveLots> mLots { get; set; }

        /// <summary>
        /// Starts at 0 and is set only by a holder's radio click.
        /// </summary>
        public int SelectedItemPosition { get; private set; }

        private DispatchListListener dispatchListListener;

        public LbaWarehouseDispatchAdapter(Context context, List<ActiveReceiveLots> mergelots, DispatchListListener dispatchListListener)
        {
            mcontext = context;
            mLots = mergelots;
            this.dispatchListListener = dispatchListListener;
        }

        public override int ItemCount => mLots.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = holder as MyView;
            item.mLotName.Text = mLots[position].warehouseLotDisplayId.ToString();
            // The bag count and its label are hidden, although the count text is still filled in
            // below.
            item.mBagCount.Visibility = ViewStates.Gone;
            item.mBagLabel.Visibility = ViewStates.Gone;
            item.mBagCount.Text = mLots[position].numberOfBags.ToString();
            item.mWeight.Text = mLots[position].grossWeight.ToString();
            item.mradio.Checked = mLots[position].isSelected;

            // The processing date is read as milliseconds since the Unix epoch, parsed from its
            // string form. For example, 86400000 is one day and gives the day after the epoch. No
            // time-zone offset is applied, so the day shown is the UTC day.
            double dateLongValue = double.Parse(mLots[position].warehouseLotProcessingDate.ToString());

            DateTime initialTime = DateTime.ParseExact("1970-01-01", "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

            DateTime finalTime = initialTime.AddMilliseconds(dateLongValue);

            // The date is written day/month/year whatever the device's date format, and split on
            // '/'.
            string[] dateParts = finalTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture).Split('/');

            // Part 0 is the day and part 1 becomes an abbreviated month name, e.g. "05" becomes
            // "May".
            string day = dateParts[0];
            // The month is shown by its abbreviated name in the device's current culture, between
            // the day and the year, with spaces as separators. If that lookup throws, the catch
            // below shows month-day-year as digits joined by '-'.
            try
            {
                string month = DateTimeFormatInfo.CurrentInfo.GetAbbreviatedMonthName(Convert.ToInt32(dateParts[1]));
                string year = dateParts[2];

                string displayDate = day + " " + month + " " + year;
                var sampleDate = mLots[position].warehouseLotProcessingDate;
                item.mDateOfCompletion.Text = displayDate;
            }
            catch(Exception e)
            {
                string month = dateParts[1];
                string year = dateParts[2];

                string displayDate = month +"-"+ day + "-" + year;
                var sampleDate = mLots[position].warehouseLotProcessingDate;
                item.mDateOfCompletion.Text = displayDate;
            }

           

            // The stage name comes from the first cached entry; if no stage matches, the text
            // is left empty.
            item.mcomp.Text = "";
            foreach (var entry in UserUtils.CacheData()[0].processingStageDTO)
            {
                // The loop does not break, so if several stages share this id, the last one listed
                // wins.
                if (entry.processingStageId == mLots[position].processingStageId)
                {
                    item.mcomp.Text = entry.processingStageName;
                }
            }

          

        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.mergelot_card_design, parent, false);
            var lotname = itemView.FindViewById<TextView>(Resource.Id.mLotName);
            var bags = itemView.FindViewById<TextView>(Resource.Id.mBagCount);
            var weight = itemView.FindViewById<TextView>(Resource.Id.mWeight);
            var dateofcompletion = itemView.FindViewById<TextView>(Resource.Id.mDateOfCompletion);
            var radioSelect = itemView.FindViewById<RadioButton>(Resource.Id.mradiobtn);
            var mComp = itemView.FindViewById<TextView>(Resource.Id.mComp);
            var bagLabel = itemView.FindViewById<TextView>(Resource.Id.mBagLabel);
            // The initializer runs after the MyView constructor, so these values overwrite what it
            // set. mradio gets the same button the constructor already wired to its click handler.
            MyView viewHolder = new MyView(itemView, this) { mLotName = lotname, mBagCount = bags, mWeight = weight, mDateOfCompletion = dateofcompletion, mradio = radioSelect, mcomp = mComp, mBagLabel = bagLabel };
            return viewHolder;
        }

        /// <summary>
        /// Holds one card's views and routes its radio clicks back to the owning adapter.
        /// </summary>
        public class MyView : RecyclerView.ViewHolder
        {
            private LbaWarehouseDispatchAdapter adapter;
            public View mMainView { get; set; }

            public TextView mLotName { get; set; }

            public TextView mcomp { get; set; }
            public TextView mBagCount { get; set; }

            public TextView mBagLabel { get; set; }

            public TextView mWeight { get; set; }

            public TextView mDateOfCompletion { get; set; }

            public RadioButton mradio { get; set; }
            public MyView(View view, LbaWarehouseDispatchAdapter adapter) : base(view)
            {

                mMainView = view;
                this.adapter = adapter;
                mradio = view.FindViewById<RadioButton>(Resource.Id.mradiobtn);
               

                // Position is read when the click happens, so it is the holder's position at that
                // moment, not the position it had when it was created.
                mradio.Click += (object sender, EventArgs e) => {
                    // Check selected radio button
                    adapter.SelectedItemPosition = Position;
                    adapter.dispatchListListener.onRadioSelected(Position);
                };

            }

        }
    }
}
