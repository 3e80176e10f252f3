/*
 * Lists quality parameters as editable rows. Each row shows the parameter name, its type in the
 * unit label, and a text field whose edits are written straight into the matching DTO in
 * mQualityParamterList. Rows whose name starts with Remark use a separate layout. The caller
 * passes the list in and later reads it back with getData to collect the entered values, because
 * the adapter holds that same list rather than a copy.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using GarmeRo.Models.Quality;

using Object = Java.Lang.Object;

namespace GarmeRo.Android.Views.Adapters
{
    public class QualityParameterRecyclerAdapter : RecyclerView.Adapter
    {

        Activity context;
        RecyclerView recyclerView;

        /// <summary>
        /// The caller's list, edited in place by the text handlers added in OnBindViewHolder.
        /// </summary>
        public List<WHQualityParameterDTO> mQualityParamterList { get; set; }

        /// <summary>
        /// These two values serve both as row kinds and as the view type ids that GetItemViewType
        /// returns and OnCreateViewHolder switches on.
        /// </summary>
        public const int Remark = 1;
        public const int Common = 2;

        public QualityParameterRecyclerAdapter(Activity context , List<WHQualityParameterDTO> qualityParamterList , RecyclerView recyclerView)
        {
            this.recyclerView = recyclerView;
            this.context = context;
            mQualityParamterList = qualityParamterList;
        }

        public override int ItemCount => mQualityParamterList.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var myHolder = holder as MyView;
            myHolder.mParameterType.Text = mQualityParamterList[position].qualityParameterName.ToString();
            // The unit label displays the parameter's type value as text.
            myHolder.mUnitValue.Text = mQualityParamterList[position].qualityParameterType.ToString();
            // Each bind adds a handler, and every handler writes to the DTO of the row's current
            // position, so a recycled view writes only the row it shows. A cleared field clears
            // the value in the DTO.
            myHolder.mParameterValue.AfterTextChanged += (b, c) => { mQualityParamterList[myHolder.AdapterPosition].qualityParameterValue = myHolder.mParameterValue.Text.ToString(); };
            // Labels the keyboard action button Next so the user can move on from each field.
            myHolder.mParameterValue.SetImeActionLabel("Next", ImeAction.Next);
            // The handler blocks the UI thread for 100 ms on every focus change. It is removed
            // before it is added, so a recycled row keeps one subscription.
            myHolder.mParameterValue.FocusChange -= Scroll;
            myHolder.mParameterValue.FocusChange += Scroll;


            



        }

        private void Scroll(object sender, View.FocusChangeEventArgs e)
        {
            System.Threading.Thread.Sleep(100);
        }

        public override int GetItemViewType(int position)
        {
            // StartsWith is case-sensitive here, so a name beginning with lowercase remark gets
            // the Common layout. Example: Remark 1 gives 1, and Moisture gives 2.
            if (mQualityParamterList[position].qualityParameterName.StartsWith("Remark"))
            {
                return Remark;
            }
            else
            {
                return Common;
            }
        }

        /// <summary>
        /// Both cases look up the same three view ids, so MyView works with either layout. Only the
        /// inflated layout differs.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layout = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case Remark:
                    {
                        View itemView1 = layout.Inflate(Resource.Layout.recycler_layout_paramter_remark, parent, false);
                        TextView mParameterType = itemView1.FindViewById<TextView>(Resource.Id.tvName); ;
                        EditText mParameterValue = itemView1.FindViewById<EditText>(Resource.Id.etParameterValue); ;
                        TextView mUnitValue = itemView1.FindViewById<TextView>(Resource.Id.tvUnit);
                        MyView myholder1 = new MyView(itemView1)
                        {
                            mUnitValue = mUnitValue,
                            mParameterType = mParameterType,
                            mParameterValue = mParameterValue
                        };
                        return myholder1;
                    }
                case Common:
                    {
                        View itemView2 = layout.Inflate(Resource.Layout.recyclervarification, parent, false);
                        TextView mParameterType = itemView2.FindViewById<TextView>(Resource.Id.tvName); ;
                        EditText mParameterValue = itemView2.FindViewById<EditText>(Resource.Id.etParameterValue); ;
                        TextView mUnitValue = itemView2.FindViewById<TextView>(Resource.Id.tvUnit);
                        MyView myHolder2 = new MyView(itemView2)
                        {
                            mUnitValue = mUnitValue,
                            mParameterType = mParameterType,
                            mParameterValue = mParameterValue
                        };
                        return myHolder2;
                    }

            }


            // Reached only for a view type other than 1 or 2, which GetItemViewType never returns.
            return null;
        }

        /// <summary>
        /// Returns the live list, including every value typed so far.
        /// </summary>
        public List<WHQualityParameterDTO> getData()
        {
            return mQualityParamterList;
        }

        /// <summary>
        /// A plain holder whose fields are filled by the object initializer in OnCreateViewHolder,
        /// not by the constructor.
        /// </summary>
        public class MyView : RecyclerView.ViewHolder
        {
            public View mMainView { get; set; }

            public TextView mParameterType { get; set; }
            public EditText mParameterValue { get; set; }
            public TextView mUnitValue { get; set; }

            public MyView(View view) : base(view)
            {
                mMainView = view;
            }
        }
    }
}
