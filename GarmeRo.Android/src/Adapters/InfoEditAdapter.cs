/*
 * Binds a list of string arrays to a RecyclerView, one card per array, with the first string as
 * the label and the second as the value. OnCreateViewHolder inflates the card and finds both text
 * views once, storing them on the holder, and OnBindViewHolder only sets their text for the given
 * position. The list passed in is stored, not copied, so the caller and the adapter share one
 * list.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Android.Views.Adapters
{
    /// <summary>
    /// Shows label and value rows, where each row array needs at least two entries.
    /// </summary>
    class InfoEditAdapter: RecyclerView.Adapter
    {
        private Context mcontext;
        public InfoEditAdapter(Context context, List<string[]> rows)
        {
            mcontext = context;
            this.rows = rows;

        }

        List<string[]> rows { get; set; }

        /// <summary>
        /// The card count is the list count, so an empty list shows no cards.
        /// </summary>
        public override int ItemCount => rows.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = holder as MyView;
            // Index 0 is the label and index 1 is the value; a shorter array throws.
            item.mname.Text = rows[position][0];
            item.mvalue.Text = rows[position][1];

          
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the view itself; the parent
            // supplies only layout parameters.
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_row_card_lot_info, parent, false);
            var mname = itemView.FindViewById<TextView>(Resource.Id.mname);
            var mvalue = itemView.FindViewById<TextView>(Resource.Id.mvalue);
            MyView viewHolder = new MyView(itemView, this) { mname = mname, mvalue = mvalue };
            return viewHolder;
        }

        public class MyView : RecyclerView.ViewHolder
        {
            public InfoEditAdapter adapter;
            public View mMainView { get; set; }

            public TextView mname { get; set; }
            public TextView mvalue { get; set; }

            public MyView(View view, InfoEditAdapter adapter) : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
            }
        }
    }
}
