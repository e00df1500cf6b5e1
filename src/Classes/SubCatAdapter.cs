/*
 * Binds an array of subcategories to rows showing only each title, with the record's SubID as the
 * row id.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using GalviVo.com.selvolia811;

namespace GalviVo.Classes
{
    public class SubCatAdapter : BaseAdapter<SubCategoryMonoData>
    {
        private readonly SubCategoryMonoData[] _list;
        private readonly Activity _context;

        public SubCatAdapter(Activity context, SubCategoryMonoData[] list)
        {
            _context = context;
            _list = list;
        }

        public override SubCategoryMonoData this[int position]
        {
            get { return _list[position]; }
        }

        /// <summary>
        /// Count is the array length; the array is held as given.
        /// </summary>
        public override int Count { get { return _list.Length; } }

        public override long GetItemId(int position)
        {
            // Uses SubID, not the position, so a click handler's e.Id is the subcategory id.
            return _list[position].SubID;
        }
        

        public override View GetView(int position, View convertView,
            ViewGroup parent)
        {
            // Recycled rows are reused; only the title is overwritten, which is all the row shows
            // from this adapter.
            LinearLayout row = (convertView ??
                _context.LayoutInflater.Inflate(
                Resource.Layout.viewSubCatTable,
                parent, false)) as LinearLayout;

            TextView label = row.FindViewById(Resource.Id.tblSub_Title) as TextView;

            label.SetText(this[position].Title, TextView.BufferType.Normal);
           
            return row;
        }
    }
}
