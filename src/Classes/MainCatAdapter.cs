/*
 * Binds an array of main categories to grid cells, each with an icon and a title. The icon comes
 * from the record's byte array when present, and otherwise from a built-in drawable chosen by
 * MainID. The row id is MainID, which Activity1 passes on when a cell is tapped.
 */
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Graphics;
using GalviVo.com.selvolia811;

namespace GalviVo.Classes
{
    public class MainCatAdapter : BaseAdapter<MainCategoryMonoData>
    {
        /// <summary>
        /// Kept as given; its length is the cell count.
        /// </summary>
        private readonly MainCategoryMonoData[] _list;
        private readonly Activity _context;

        public MainCatAdapter(Activity context, MainCategoryMonoData[] list)
        {
            _context = context;
            _list = list;
        }

        public override MainCategoryMonoData this[int position]
        {
            
            get { return _list[position]; }
        }

        public override int Count { get { return _list.Length; } }

        public override long GetItemId(int position)
        {
            // The row id is the category's MainID, not its position, so ItemClick handlers receive
            // MainID in e.Id.
            return _list[position].MainID;
        }

        public override View GetView(int position, View convertView,
            ViewGroup parent)
        {
            // A recycled cell is reused, so both the image and the label are set below on every
            // call to overwrite the old item.
            LinearLayout row = (convertView ??
                _context.LayoutInflater.Inflate(
                Resource.Layout.viewMainCatTable,
                parent, false)) as LinearLayout;

            ImageView imageView = row.FindViewById(Resource.Id.img) as ImageView;
            TextView label = row.FindViewById(Resource.Id.name) as TextView;
            // With no icon bytes, MainIDs 1 to 8 map to built-in drawables; any other id clears
            // the image, so a reused row does not show the previous item's icon.
            if (this[position].MIcon == null)
            {
                // For example, MainID 4 with no icon bytes shows icon_lossandfound, and MainID 12
                // falls to the default branch.
                switch (this[position].MainID)
                {
                    case 1:
                        imageView.SetImageResource(Resource.Drawable.icon_advertisement);
                        break;
                    case 2:
                        imageView.SetImageResource(Resource.Drawable.icon_classified);
                        break;
                    case 3:
                        imageView.SetImageResource(Resource.Drawable.icon_postjob);
                        break;
                    case 4:
                        imageView.SetImageResource(Resource.Drawable.icon_lossandfound);
                        break;
                    case 5:
                        imageView.SetImageResource(Resource.Drawable.icon_travel);
                        break;
                    case 6:
                        imageView.SetImageResource(Resource.Drawable.icon_messages);
                        break;
                    case 7:
                        imageView.SetImageResource(Resource.Drawable.icon_infoandnews);
                        break;
                    case 8:
                        imageView.SetImageResource(Resource.Drawable.icon_job);
                        break;
                    default:
                        imageView.SetImageBitmap(null);
                        break;
                }
            }
            else
            {
                // Decodes the whole array. When the bytes are not a decodable image, BitmapFactory
                // returns null and the image is simply cleared.
                var bitmap = BitmapFactory.DecodeByteArray(this[position].MIcon, 0, this[position].MIcon.Length);
             imageView.SetImageBitmap(bitmap);
                
            }
            // The title is set for every record, with or without an icon.
            label.SetText(this[position].Title, TextView.BufferType.Normal);
            return row;
        }

    }
}
