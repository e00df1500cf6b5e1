/*
 * Labels each grid cell with a page number taken from the array, reusing the main-category cell
 * layout and leaving its image as it is. Values up to 20 are written as ordinal words from a fixed
 * table, and larger ones as digits after the same prefix. The value itself is the row id.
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
    public class PrintAdsGridviewAdapter : BaseAdapter<int>
    {
        private readonly int[] _list;
        private readonly Activity _context;

        public PrintAdsGridviewAdapter(Activity context, int[] list)
        {
            _context = context;
            _list = list;
        }
        public override int this[int position]
        {

            get { return _list[position]; }
        }

        public override int Count { get { return this._list.Length; } }

        public override long GetItemId(int position)
        {
            // The row id is the page value, not the position, so a click handler gets the page
            // directly.
            return this._list[position];
        }
        /// <summary>
        /// Index 0 holds the word for page 1, so a page value v reads index v - 1.
        /// </summary>
        private static string[] pageNO20 =
            new string[20] {"اول", "دوم", "سوم","چهارم","پنجم","ششم","هفتم","هشتم","نهم","دهم","یازدهم","دوازدهم","سیزدهم","چهاردهم","پانزدهم","شانزدهم","هفدهم","هجدهم","نوزدهم","بیستم"};
    

        public override View GetView(int position, View convertView,
            ViewGroup parent)
        {

            LinearLayout row = (convertView ??
                _context.LayoutInflater.Inflate(
                Resource.Layout.viewMainCatTable,
                parent, false)) as LinearLayout;

            ImageView imageView = row.FindViewById(Resource.Id.img) as ImageView;
            TextView label = row.FindViewById(Resource.Id.name) as TextView;

            string page;
            // Pages 1 to 20 get the ordinal word of the page's value.
            if (this._list[position] < 21)
            {
                // For a value of 3: 3 < 21, so index 2 gives the third ordinal word.
                page = "صفحه " + PrintAdsGridviewAdapter.pageNO20[this._list[position] - 1];
            }
            else
            {
                // For 25, the number is formatted as digits.
                page = string.Format("صفحه {0}", this._list[position]);
            }
            label.SetText(page, TextView.BufferType.Normal);
            return row;
        }

    }

}
