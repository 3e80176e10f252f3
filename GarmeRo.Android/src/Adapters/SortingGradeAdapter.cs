/*
 * Lists grades in a RecyclerView, with a name and a checkbox on each row, and sets each checkbox
 * from its GradeDTO's isSelected. Ticking a checkbox passes the box's new state and the row's
 * position to the IGradeSelected callback. The adapter never writes isSelected itself. The
 * callback must store the change in gradeList, or the tick is lost when the row is rebound.
 */
using Android.Content;
using Android.Widget;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Support.V4.App;
using GarmeRo.Models.Quality;
using GarmeRo.Models.Master;

namespace GarmeRo.Android.Views.Adapters
{
    class SortingGradeAdapter : RecyclerView.Adapter
    {
        global::Android.Support.V4.App.Fragment mcontext;
        GarmeRo.Android.Views.Sorting.SortDon.SortDonGrade.IGradeSelected gradeSelected;
        /// <summary>
        /// ItemCount and binding both read this list directly, so a replaced or edited list shows
        /// only after the adapter is notified.
        /// </summary>
        public List<GradeDTO> gradeList { get; set; }

        public SortingGradeAdapter(global::Android.Support.V4.App.Fragment context,List<GradeDTO> gradeList, GarmeRo.Android.Views.Sorting.SortDon.SortDonGrade.IGradeSelected gradeSelected)
        {
            this.mcontext = context;
            this.gradeList = gradeList;
            this.gradeSelected = gradeSelected;
        }

        public override int ItemCount
        {
            get { return gradeList.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as MyView;

            viewHolder.grade.Text = gradeList[position].qualityName;
            // Each bind sets the checkbox from isSelected, which overwrites any state the reused
            // checkbox still had.
            viewHolder.checkbox.Checked = gradeList[position].isSelected;

          
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.SortMainListItem, parent, false);

            TextView grade = itemView.FindViewById<TextView>(Resource.Id.grade);
            CheckBox checkbox = itemView.FindViewById<CheckBox>(Resource.Id.checkbox);
            
            // The constructor has already found the checkbox and attached the click listener. This
            // initializer then assigns the same views again.
            MyView view = new MyView(itemView, this) { grade = grade, checkbox = checkbox};
            
            return view;
        }
        public class MyView : RecyclerView.ViewHolder, View.IOnClickListener
        {
            public SortingGradeAdapter adapter;
            public View mMainView { get; set; }
            public TextView grade { get; set; }
            public CheckBox checkbox { get; set; }
            
            public MyView(View view, SortingGradeAdapter adapter) : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
                checkbox = mMainView.FindViewById<CheckBox>(Resource.Id.checkbox);
                checkbox.SetOnClickListener(this);         
            }
            public void OnClick(View v)
            {
                if (v == checkbox)
				{
                		// The checkbox toggles itself before the click listener runs, so Checked
                		// is already the new state. Position is the holder's layout position,
                		// which can differ from the index in gradeList while adapter changes are
                		// pending.
                		adapter.gradeSelected.GradeSelected(checkbox.Checked, this.Position);
				}
            }        
        }
    }
}
