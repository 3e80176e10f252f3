/*
 * Renders a navigation list of NavBarItem entries. Each row shows its title in a Montserrat
 * typeface and an icon picked from the title text, and the row whose index equals currentSelection
 * gets a gray background. Row taps go from the holder to the INavItemClick callback with the row's
 * position and item.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Models;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.Adapters
{
    public class NavAdapter : RecyclerView.Adapter
    {
        private Context context;
        private List<NavBarItem> navBarItemList;
        private Typeface typeface;
        public INavItemClick navItemClick;

        public NavAdapter(Context context, List<NavBarItem> navBarItemList, INavItemClick navItemClick)
        {
            this.context = context;
            this.navBarItemList = navBarItemList;
            this.navItemClick = navItemClick;
            // The font is loaded from assets once per adapter and applied to each title as its row
            // is created.
            typeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
        }

        /// <summary>
        /// Index of the highlighted row, starting at the first. Nothing in this adapter changes it,
        /// so a new value shows only after rows are bound again.
        /// </summary>
        public int currentSelection { get; set; } = 0;

        public override int ItemCount
        {
            get
            {
                return navBarItemList.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            MyView view = holder as MyView;
            view.nav_title.Text = navBarItemList[position].name;

            string name = navBarItemList[position].name;

            // Both branches set a colour, so a recycled row never keeps another row's highlight.
            if (currentSelection == position)
            {
                view.mRecyclerRow.SetBackgroundColor(Color.Gray);
            }
            else
            {
                view.mRecyclerRow.SetBackgroundColor(Color.White);
            }

            // The icon comes from the first resource string that the name contains, checked in
            // this order, so an earlier match wins. A name that matches none keeps the image it
            // already had. The trading and processing entries share one drawable.
            if (name.Contains(context.Resources.GetString(Resource.String.logLotTrading))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji26); }

            else if (name.Contains(context.Resources.GetString(Resource.String.lotprocessing))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji26); }

            else if (name.Contains(context.Resources.GetString(Resource.String.splitlot))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji6); }

            else if (name.Contains(context.Resources.GetString(Resource.String.mergelot))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji15); }

            else if (name.Contains(context.Resources.GetString(Resource.String.changeclassification))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji31); }

            else if (name.Contains(context.Resources.GetString(Resource.String.reducelotweight))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji2); }

            else if (name.Contains(context.Resources.GetString(Resource.String.changelotlocation))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji24); }

            else if (name.Contains(context.Resources.GetString(Resource.String.loglotqtyloss))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji33); }

            else if (name.Contains(context.Resources.GetString(Resource.String.loglotQty))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji29); }

            else if (name.Contains(context.Resources.GetString(Resource.String.logFumigation))) { view.nav_icon.SetImageResource(Resource.Drawable.emoji18); }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.lot_baritem, parent, false);
            TextView nav_title = itemView.FindViewById<TextView>(Resource.Id.text);
            ImageView nav_icon = itemView.FindViewById<ImageView>(Resource.Id.image);
            LinearLayout mRecyclerRow = itemView.FindViewById<LinearLayout>(Resource.Id.linear);
            // Only the title uses the shared typeface; the icon and row keep the layout's styling.
            nav_title.SetTypeface(typeface, TypefaceStyle.Normal);
            MyView view = new MyView(itemView, this)
            {
                nav_title = nav_title,
                nav_icon = nav_icon,
                mRecyclerRow = mRecyclerRow
            };
            return view;
        }
        public class MyView : RecyclerView.ViewHolder, View.IOnClickListener
        {
            public NavAdapter adapter;
            public View mMainView { get; set; }
            public TextView nav_title { get; set; }
            public ImageView nav_icon { get; set; }
            public LinearLayout mRecyclerRow { get; set; }

            public MyView(View view, NavAdapter adapter) : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
                // Clicks are taken on the row layout, not the whole item view. OnCreateViewHolder
                // later assigns the same layout again by the same ID.
                mRecyclerRow = view.FindViewById<LinearLayout>(Resource.Id.linear);
                mRecyclerRow.SetOnClickListener(this);
            }

            public void OnClick(View v)
            {
                // Position is read when the click happens, so it gives the row's current index
                // into navBarItemList.
                adapter.navItemClick.OnNavItemClick(this.Position, adapter.navBarItemList[this.Position]);
            }
        }
    }
}
