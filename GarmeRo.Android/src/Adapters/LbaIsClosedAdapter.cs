/*
 * Supplies a fixed two-entry list, "YES" then "NO", to an Android list or spinner view, using each
 * entry's index as its id. The closed row and the drop-down row use different layouts, and both
 * write the string into a BoldTextView.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Utilities.CustomViews;
using GarmeRo.Models;

namespace GarmeRo.Android.Views.Adapters
{
    class LbaIsClosedAdapter : BaseAdapter<string>
    {
        readonly Context _context;
        Typeface typeface;
        private readonly List<string> _list = new List<string>();
        private LayoutInflater inflater;

        public LbaIsClosedAdapter(Context context)
        {
            _context = context;
            _list.Clear();
            _list.Add("YES");
            _list.Add("NO");
            typeface = Typeface.CreateFromAsset(_context.Assets, "Montserrat-Light.ttf");
            inflater = context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
        }

        /// <summary>
        /// Returns the adapter's own list instance, so any change a caller makes to it changes what
        /// the adapter reports and shows.
        /// </summary>
        public List<string> GetList()
        {
            return _list;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        
        public override int Count
        {
            get { return _list.Count; }
        }

        public override string this[int position]
        {
            get { return _list[position]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            var item = this[position];
            // A new row is inflated on every call, and the row passed in as convertView is
            // replaced by it.
            convertView = inflater.Inflate(Resource.Layout.ListItemCellTextView, null);
            var itemTv = convertView.FindViewById<BoldTextView>(Resource.Id.tv_text);
            itemTv.Text = item.ToString();

            return convertView;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {

            var item = this[position];
            // Drop-down rows use the list_item layout, while the closed view uses
            // ListItemCellTextView, but both layouts must contain a BoldTextView with id tv_text.
            convertView = inflater.Inflate(Resource.Layout.list_item, null);
            var itemTv = convertView.FindViewById<BoldTextView>(Resource.Id.tv_text);
            itemTv.Text = item.ToString();

            return convertView;
        }

    }
}
