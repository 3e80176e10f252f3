/*
 * Binds a list of bag records to cards that show each bag's display ID and gross weight. Taps on a
 * card's edit or delete icon go to an IimageViewListener, along with the row position, the shared
 * bag list and the card's weight field. The weight colour is chosen on every bind from
 * lastClickedPosition and imageClickCounter, which are read through the static import of
 * WarehouseQualityBagActivity. To recolour a row, the activity changes those values and refreshes
 * the list. The adapter keeps the caller's list itself, so changes the listener makes to it appear
 * on the next bind.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;

using Object = Java.Lang.Object;
using static GarmeRo.Android.Views.Quality.WarehouseQualityBagDetails.WarehouseQualityBagActivity;
using GarmeRo.Android.Views.Quality.WarehouseQualityBagDetails;
using Android.Support.V4.App;

namespace GarmeRo.Android.Views.Adapters
{
    public class QualityBagRecyclerAdapter : RecyclerView.Adapter
    {

        Activity mcontext;
        /// <summary>
        /// Receives every edit and delete tap. It must be set before any icon is tapped, because
        /// OnClick calls it directly.
        /// </summary>
        public IimageViewListener imageViewListener;

        public List<WhLotProcessingBagDataDTO> bagDetails { get; set; }

        public QualityBagRecyclerAdapter(Activity context, List<WhLotProcessingBagDataDTO> bagDetailList , IimageViewListener imageViewListener)
        {
            mcontext = context;
            bagDetails = bagDetailList;
            this.imageViewListener = imageViewListener;
        }

        /// <summary>
        /// The row count follows the live list, so the caller must notify the adapter after adding
        /// or removing bags.
        /// </summary>
        public override int ItemCount => bagDetails.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var myHolder = holder as MyView;

            myHolder.mBagNumber.Text = bagDetails[position].bagDisplayId;
            myHolder.mBagWeight.Text = bagDetails[position].grossWeight.ToString();
            // Every branch sets a colour because a recycled card keeps its last one. Example: with
            // lastClickedPosition 3 and imageClickCounter 0, row 3 turns red. Once the counter is
            // 1, row 3 turns dark green. All other rows are gray.
            if (lastClickedPosition == position && imageClickCounter == 0)
            {
              myHolder.mBagWeight.SetTextColor(Color.Red);
            }
            else if(imageClickCounter == 1 && lastClickedPosition == position ) {

              myHolder.mBagWeight.SetTextColor(Color.DarkGreen);
            }
            else
            {
                myHolder.mBagWeight.SetTextColor(Color.Gray);
            }


        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.warehouse_bags_cardview_Quality, parent, false);
            TextView mBagNumber = itemView.FindViewById<TextView>(Resource.Id.tvBagNumber); ;
            EditText mBagWeight = itemView.FindViewById<EditText>(Resource.Id.etWeight); ;
            ImageView mPencil = itemView.FindViewById<ImageView>(Resource.Id.imgMode_edit);
            ImageView mDustbin = itemView.FindViewById<ImageView>(Resource.Id.imgDelete);

            // The constructor looks up the icons and weight field itself and attaches the click
            // handlers. The initializer then assigns the same views again and supplies mBagNumber,
            // which only it sets.
            MyView myHolder = new MyView(itemView , this)
            {
                mBagNumber = mBagNumber,
                mBagWeight = mBagWeight,
                mPencil = mPencil,
                mDustbin = mDustbin
            };

            return myHolder;
        }

        public class MyView : RecyclerView.ViewHolder, View.IOnClickListener
        {
            public QualityBagRecyclerAdapter adapter;
            public View mMainView { get; set; }

            public TextView mBagNumber { get; set; }
            public EditText mBagWeight { get; set; }
            public ImageView mPencil { get; set; }
            public ImageView mDustbin { get; set; }


            public MyView(View view , QualityBagRecyclerAdapter adapter) : base(view)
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
            /// Tells which icon was tapped by comparing references. It passes the holder's position
            /// with the whole list, so the listener picks out the bag itself.
            /// </summary>
            public void OnClick(View v)
            {
                if(v == mPencil)
                {
                    adapter.imageViewListener.onEditBagsClicked(Position, adapter.bagDetails, mBagWeight, mPencil);
                   
                }
                else if ( v == mDustbin)
                {
                    adapter.imageViewListener.onDeleteBagsClicked(Position, adapter.bagDetails, mBagWeight , mDustbin);
                    
                }
            }
        }
    }
}
