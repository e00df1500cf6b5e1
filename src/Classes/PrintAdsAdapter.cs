/*
 * Shows one image per URL string, downloading each on its own thread every time a row is
 * requested. convertView is ignored, so every call builds a new ImageView and starts a new
 * download. The row starts empty and gets its bitmap when the worker posts it.
 */
using Android.App;
using Android.Widget;
using Android.Views;
using Java.Net;
using System.Threading;

namespace GalviVo.Classes
{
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
            // Row ids are positions; the URL strings carry no id.
            return position;
        }

       

        public override View GetView(int position, View convertView,
            ViewGroup parent)
        {
            ImageView row = new ImageView(_context);
            // The string is parsed on the UI thread, so a malformed address throws here, before
            // any thread starts.
            URL url = new URL(this[position]);
            // GetView runs on the UI thread, where Android refuses network access, so a worker
            // reads the image, closes the connection and posts the bitmap to the row.
            new Thread(new ThreadStart(delegate
            {
                using (URLConnection connection = url.OpenConnection())
                using (System.IO.Stream stream = connection.InputStream)
                {
                    Android.Graphics.Bitmap bmp = Android.Graphics.BitmapFactory.DecodeStream(stream);
                    _context.RunOnUiThread(() => row.SetImageBitmap(bmp));
                }
            })).Start();
            return row;
        }
    }
}
