/*
 * Fills a RecyclerView with one row per entry in saveWHLotProcessingDTOList. Each row shows the
 * entry's lot display id (or a placeholder when it has none), the grade name found in
 * gradeDTOList, the bag count and the gross weight. OnCreateViewHolder inflates the row layout and
 * builds a MyView holder, and OnBindViewHolder fills that holder for a given position. Tapping a
 * row's pencil icon sends the row's adapter position to the IEditClickedListener given to the
 * constructor. The caller therefore has to read that index against the same list the adapter
 * shows.
 */
using Android.Content;
using Android.Widget;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Support.V4.App;
using GarmeRo.Android.Views.Sorting.SortDon.SortDonInfo;

namespace GarmeRo.Android.Views.Adapters
{
    class SortingCompletedAdapter : RecyclerView.Adapter
    {
        global::Android.Support.V4.App.Fragment mcontext;
        string parentWHLOTId;
        List<Models.Master.GradeDTO> gradeDTOList;

        /// <summary>
        /// Receives pencil taps from MyView. The adapter only stores this reference, so a null
        /// listener fails only when a pencil is tapped.
        /// </summary>
        public IEditClickedListener editClickedListener;

        /// <summary>
        /// ItemCount reads this list's Count directly. After the list is replaced or changed, the
        /// adapter must be notified before the RecyclerView redraws with the new rows.
        /// </summary>
        public List<Models.Quality.SaveWHLotProcessingDTO> saveWHLotProcessingDTOList { get; set; }

        public SortingCompletedAdapter(global::Android.Support.V4.App.Fragment context, List<GarmeRo.Models.Quality.SaveWHLotProcessingDTO> saveWHLotProcessingDTO, string parentWHLOTId, List<Models.Master.GradeDTO> gradeDTOList, IEditClickedListener editClickedListener)
        {
            this.mcontext = context;
            saveWHLotProcessingDTOList = saveWHLotProcessingDTO;
            this.parentWHLOTId = parentWHLOTId;
            this.gradeDTOList = gradeDTOList;
            this.editClickedListener = editClickedListener;
        }

        public override int ItemCount
        {
            get { return saveWHLotProcessingDTOList.Count; }
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast always succeeds, because OnCreateViewHolder only returns MyView holders.
            var viewHolder = holder as MyView;

            // An entry without an assigneeLotDisplayId gets the fixed placeholder text instead of
            // an id.
            if (saveWHLotProcessingDTOList[position].assigneeLotDisplayId != null)
            {
                viewHolder.mlot.Text = saveWHLotProcessingDTOList[position].assigneeLotDisplayId;
            }
            else
            {
                viewHolder.mlot.Text = "NEW LOT #";
            }

            // The grade name comes from the first grade whose qualityId matches. If none matches,
            // the text is left empty.
            viewHolder.mgrade.Text = "";
            // Holders are reused for other rows, so the grade text is cleared before this loop.
            // Without that, a row whose qualityId matches no grade would still show the grade of
            // the row the holder last displayed.
            foreach (Models.Master.GradeDTO res in gradeDTOList)
            {
                if (res.qualityId == saveWHLotProcessingDTOList[position].qualityId)
                {
                    viewHolder.mgrade.Text = res.qualityName;
                    break;
                }
            }

            // The bag count and weight are shown as plain ToString text, with no unit and no fixed
            // format.
            viewHolder.mbagNumber.Text = saveWHLotProcessingDTOList[position].numberOfBags.ToString();
            viewHolder.mweight.Text = saveWHLotProcessingDTOList[position].grossWeight.ToString();

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Passing parent supplies the row's layout parameters. Passing false leaves adding the
            // view to the RecyclerView.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.SortCompletedListItem, parent, false);

            TextView mlot = itemView.FindViewById<TextView>(Resource.Id.mlot);
            TextView mgrade = itemView.FindViewById<TextView>(Resource.Id.mgrade);
            TextView mbagNumber = itemView.FindViewById<TextView>(Resource.Id.mbagNumber);
            TextView mweight = itemView.FindViewById<TextView>(Resource.Id.mweight);
            TextView mbagType = itemView.FindViewById<TextView>(Resource.Id.mbagType);
            ImageView pencil = itemView.FindViewById<ImageView>(Resource.Id.pencil);

            // The MyView constructor runs before this object initializer, so it looks up pencil
            // itself to attach the click listener. The initializer then assigns the same views
            // again.
            MyView view = new MyView(itemView, this) { mlot = mlot, mgrade = mgrade, mbagNumber=mbagNumber, mweight =mweight, mbagType=mbagType, pencil = pencil };


            return view;

        }
        public class MyView : RecyclerView.ViewHolder, View.IOnClickListener
        {
            public SortingCompletedAdapter adapter;
            public View mMainView { get; set; }
            public TextView mlot { get; set; }
            public TextView mgrade { get; set; }
            public TextView mbagNumber { get; set; }
            public TextView mweight { get; set; }
            public ImageView pencil { get; set; }
            public TextView mbagType { get; set; }

            public MyView(View view, SortingCompletedAdapter adapter)
                           : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
                pencil = mMainView.FindViewById<ImageView>(Resource.Id.pencil);
                pencil.SetOnClickListener(this);

           }

            public void OnClick(View v)
            {
                if (v == pencil)
				{
                		// AdapterPosition can be RecyclerView.NoPosition (-1) while the row is
                		// being removed. It is passed to the listener unchanged.
                		adapter.editClickedListener.editClicked(this.AdapterPosition);
				}
            }
        }

    }
}
