/*
 * Feeds a Gallery one 50 by 50 image per array entry. The entries only set the count: every row
 * shows the same drawable, ids are positions, and each call builds a new ImageView instead of
 * reusing convertView.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Uri = Android.Net.Uri;
using System.IO;
using IOException = Java.IO.IOException;
using GalviVo.com.selvolia811;

namespace GalviVo.Classes
{
    public class PrintAdsGallaryAdapter : BaseAdapter<int>
    {
        private readonly int[] _list;
        private readonly Activity _context;

        public PrintAdsGallaryAdapter(Activity context, int[] list)
        {
            _context = context;
            _list = list;
        }
        public override int this[int position]
        {

            // Returns the raw value; GetView never reads it.
            get { return _list[position]; }
        }

        public override int Count { get { return this._list.Length; } }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView,
            ViewGroup parent)
        {

            // A fresh view has no layout parameters, so the gallery's own are created before width
            // and height are set.
            ImageView row = new ImageView(_context);
            if (row.LayoutParameters == null)
                row.LayoutParameters = new Gallery.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            // Layout-parameter sizes are in pixels, so the thumbnails are physically smaller on
            // denser screens.
            row.LayoutParameters.Width = 50;
            row.LayoutParameters.Height = 50;
            // The same drawable is used for every position.
            row.SetImageResource(Resource.Drawable.yesterday_week);
            return row;
        }

        
        
    }
}
