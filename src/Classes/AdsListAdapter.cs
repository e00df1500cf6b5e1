/*
 * Binds a growable list of ad records to rows showing each ad's date, text and phone. The ad's ID
 * is the row id, and refill appends more records and redraws.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using GalviVo.com.selvolia811;

namespace GalviVo.Classes
{
    public class AdsListAdapter : BaseAdapter<AdsMonoData>
    {
        /// <summary>
        /// Public and appended to by refill. The constructor keeps the caller's list itself, so the
        /// caller sees the additions.
        /// </summary>
        public readonly List<AdsMonoData>  _list;
        private readonly Activity _context;

        public AdsListAdapter(Activity context, List<AdsMonoData> list)
        {
            _context = context;
            _list = list;
        }

        public override AdsMonoData this[int position]
        {

            get { return _list[position]; }
        }

        public override int Count { get { return _list.Count; } }

        public override long GetItemId(int position)
        {
            return _list[position].ID;
        }

        public override View GetView(int position, View convertView,
            ViewGroup parent)
        {
            // A recycled row is reused as it is, and only its three texts are overwritten.
            LinearLayout row = (convertView ??
                _context.LayoutInflater.Inflate(
                Resource.Layout.adslist_row,
                parent, false)) as LinearLayout;

            TextView title = row.FindViewById(Resource.Id.lblTitle) as TextView;
            TextView desc = row.FindViewById(Resource.Id.lblText) as TextView;
            TextView phone = row.FindViewById(Resource.Id.lblPhone) as TextView;

            // The title view shows the ad's Date field.
            title.SetText(this[position].Date, TextView.BufferType.Normal);
            desc.SetText(this[position].Text, TextView.BufferType.Normal);
            phone.SetText(this[position].Phone, TextView.BufferType.Normal);
            return row;
        }

        public void refill(AdsMonoData[] AdsMonoDataList)
        {
            // Appends after the current items, so a repeated batch shows twice;
            // NotifyDataSetChanged makes the list redraw.
            this._list.AddRange(AdsMonoDataList);
            this.NotifyDataSetChanged();
        }



    }
}
