using Android.App;
using Android.Widget;
using Android.Views;
using Java.Net;

namespace GalviVo.Classes
{
    /// <summary>
    /// Shows one image per URL by downloading it when the row is built.
    /// </summary>
    public class PrintAdsAdapter : BaseAdapter<string>
    {
        private readonly string[] _list;
        private readonly Activity _context;

        public PrintAdsAdapter(Activity context, string[] list)
        {
            _context = context;
            _list = list;
        }

        public override string this[int position]
        {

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
            // A new ImageView is built every call and convertView is ignored, so each scroll
            // downloads the image again.
            ImageView row = new ImageView(_context);
            URL url = new URL(this[position]);
            // Opens a network connection on the calling thread, which for GetView is the UI
            // thread.
            Android.Graphics.Bitmap bmp = Android.Graphics.BitmapFactory.DecodeStream(url.OpenConnection().InputStream);
            row.SetImageBitmap(bmp);
            return row;
        }
    }
}
