/*
 * Shows one row per QRPrintData entry in a RecyclerView, writing only its lotId into the row's
 * text view. OnCreateViewHolder inflates the row layout and attaches the holder's title view, and
 * OnBindViewHolder sets that view's text from the entry at the given position. The list given to
 * the constructor is kept as the item source, and ItemCount follows its count.
 */
using System.Collections.Generic;

using Android.Views;
using Android.Widget;

using RecyclerView = Android.Support.V7.Widget.RecyclerView;
using GarmeRo.Android;
using GarmeRo.Android.Views;
using GarmeRo.SQLite;

namespace GarmeRo.Android.Views.Adapters
{
    /// <summary>
    /// Lists the queued print entries and shows only each lot id.
    /// </summary>
    public class QRCodePrintListAdapter : RecyclerView.Adapter
    {

        List<QRPrintData> qrPrintData;
        public QRCodePrintListAdapter(List<QRPrintData> qrPrintData)
        {
            this.qrPrintData = qrPrintData;

        }

        public override int ItemCount
        {
            get
            {
                return qrPrintData.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast succeeds because every holder here comes from OnCreateViewHolder, which
            // only creates MyView.
            var item = holder as MyView;
            item.title.Text = qrPrintData[position].lotId;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            // attachToRoot is false since the RecyclerView adds the row itself.
            var itemView = LayoutInflater.From(parent.Context).
                   Inflate(Resource.Layout.list_item_qr_print, parent, false);

            // The title view is set here, not in the constructor, so it is only available after
            // creation.
            MyView viewHolder = new MyView(itemView) { title = itemView.FindViewById<TextView>(Resource.Id.scanlot) };

            return viewHolder;


        }
        public class MyView : RecyclerView.ViewHolder
        {

            public View mMainView { get; set; }
            public TextView title { get; set; }

          

            public MyView(View view) : base(view)
            {
                mMainView = view;


            }

           
        }
    }
}
