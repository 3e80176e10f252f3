/*
 * Binds scanned bag records to editable cards for a fragment, showing each bag's display ID and
 * gross weight. Edit and delete icon taps go to an IImageViewListener2 with the row position, the
 * shared list and the weight field. The weight colour comes from the per-position arrays
 * imageClickCounter2 and hasChanged2, read through the static import of EditScannedBagsFragment.
 * Those arrays must therefore hold at least as many entries as bagDetails.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;

using Object = Java.Lang.Object;
using Fragment = Android.Support.V4.App.Fragment;
using static GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBags.EditScannedBagsFragment;
using GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBags;

namespace GarmeRo.Android.Views.Adapters
{
    public class RecievingEditRecyclerAdapter : RecyclerView.Adapter
    {

        Fragment mcontext;
        public IImageViewListener2 imageViewListener2;
        public List<WhLotProcessingBagDataDTO> bagDetails { get; set; }

        public RecievingEditRecyclerAdapter(Fragment context, List<WhLotProcessingBagDataDTO> bagDetailList, IImageViewListener2 imageViewListener2)
        {
            mcontext = context;
            bagDetails = bagDetailList;
            this.imageViewListener2 = imageViewListener2;
        }

        /// <summary>
        /// Follows the live list, so the owner must notify the adapter after adding or removing
        /// bags and keep the colour arrays in step.
        /// </summary>
        public override int ItemCount => bagDetails.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var myHolder = holder as MyView;

            myHolder.mBagNumber.Text = bagDetails[position].bagDisplayId;
            myHolder.mBagWeight.Text = bagDetails[position].grossWeight.ToString();
            // Light gray is set first because a recycled card keeps the colour of its last row.
            myHolder.mBagWeight.SetTextColor(Color.LightGray);
          
            // Only a counter of 1 turns the row red, and every other combination leaves it light
            // gray. Example: with imageClickCounter2 {0, 1} and hasChanged2 {0, 0}, row 1 is red
            // and row 0 is light gray.
            if (imageClickCounter2[position] == 1 )
            {
              myHolder.mBagWeight.SetTextColor(Color.Red);
            }

            if(imageClickCounter2[position] == 0 && hasChanged2[position] == 0 )
            {
              myHolder.mBagWeight.SetTextColor(Color.LightGray);
            }

         
            
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.warehouse_bags_cardview_Recieving, parent, false);
            TextView mBagNumber = itemView.FindViewById<TextView>(Resource.Id.tvBagNumber); ;
            EditText mBagWeight = itemView.FindViewById<EditText>(Resource.Id.etWeight); 
            ImageView mPencil = itemView.FindViewById<ImageView>(Resource.Id.imgMode_edit);
            ImageView mDustbin = itemView.FindViewById<ImageView>(Resource.Id.imgDelete);
     

            // The constructor finds the icons and weight field and wires up their clicks. The
            // initializer then sets mBagNumber, which only it assigns, and reassigns the other
            // fields to the same views.
            MyView myHolder = new MyView(itemView , this)
            {
                mBagNumber = mBagNumber,
                mBagWeight = mBagWeight,
                mPencil = mPencil,
                mDustbin = mDustbin,             
            };

            return myHolder;
        }

        public class MyView : RecyclerView.ViewHolder, View.IOnClickListener
        {
            public RecievingEditRecyclerAdapter adapter;
            public View mMainView { get; set; }

            public TextView mBagNumber { get; set; }
            public EditText mBagWeight { get; set; }
            public ImageView mPencil { get; set; }
            public ImageView mDustbin { get; set; }


            public MyView(View view, RecievingEditRecyclerAdapter adapter) : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
                mPencil = mMainView.FindViewById<ImageView>(Resource.Id.imgMode_edit);
                mDustbin = mMainView.FindViewById<ImageView>(Resource.Id.imgDelete);
                mBagWeight = mMainView.FindViewById<EditText>(Resource.Id.etWeight);
                mPencil.SetOnClickListener(this);
                mDustbin.SetOnClickListener(this);
            }

            /// <summary>
            /// Matches the tapped view by reference and gives the listener the holder's position
            /// and the whole list, leaving the lookup of the bag to the listener.
            /// </summary>
            public void OnClick(View v)
            {
                if (v == mPencil)
                {
                    adapter.imageViewListener2.onEditBagsClicked(Position, adapter.bagDetails ,  mBagWeight , mPencil );
                   
                }
                else if (v == mDustbin)
                {
                    adapter.imageViewListener2.onDeleteBagsClicked(Position,adapter.bagDetails , mBagWeight , mDustbin);
                    
                }
            }
        }
    }
}
