// Stand-in for Android, the host: the Android.Views, Widget, Graphics and Webkit types and the
// Java.Net and Java.IO ones that GalviVo calls. Each view prints itself as a line of text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Widget;

namespace Android.Views
{
    public enum GravityFlags { Center = 17 }

    public class View
    {
        protected readonly Context Context;
        public int Id { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public event EventHandler Click;
        public View(Context context) { Context = context; }
        public View FindViewById(int id) { return Find(id); }
        public T FindViewById<T>(int id) where T : View { return Find(id) as T; }
        internal virtual View Find(int id) { return Id == id ? this : null; }
        /// <summary>
        /// Does nothing in this stub; focus is not modelled.
        /// </summary>
        public void ClearFocus() { }
        /// <summary>
        /// Unlike Android's performClick, which returns false when no listener is set, this throws
        /// so that a click on a view nobody handles is reported.
        /// </summary>
        internal void PerformClick() { if (Click == null) throw new UserError("nothing handles a click on " + this); Click(this, EventArgs.Empty); }
        internal virtual string Describe() { return ""; }
        internal virtual void Print(StringBuilder sb, string indent)
        {
            sb.Append(indent).Append(GetType().Name);
            if (Id != 0) sb.Append(" #").Append(Res.Name("Id", Id));
            sb.AppendLine(Describe());
        }
        public override string ToString() { var sb = new StringBuilder(); Print(sb, ""); return sb.ToString(); }
        public class TouchEventArgs : EventArgs { }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public void AddView(View child) { Children.Add(child); }
        internal override View Find(int id) { return base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null); }
        internal override void Print(StringBuilder sb, string indent)
        {
            base.Print(sb, indent);
            foreach (var c in Children) c.Print(sb, indent + "  ");
        }
        public class LayoutParams
        {
            public const int FillParent = -1, WrapContent = -2;
            public int Width { get; set; }
            public int Height { get; set; }
            public LayoutParams(int width, int height) { Width = width; Height = height; }
        }
    }

    public class LayoutInflater
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }
        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(XDocument.Load(Res.File("Layout", resource)).Root);
            if (attachToRoot && root != null) root.AddView(view);
            return view;
        }
        View Build(XElement e)
        {
            View v;
            switch (e.Name.LocalName)
            {
                case "LinearLayout": v = new LinearLayout(context); break;
                case "TextView": v = new TextView(context); break;
                case "EditText": v = new EditText(context); break;
                case "Button": v = new Button(context); break;
                case "ImageButton": v = new ImageButton(context); break;
                case "ImageView": v = new ImageView(context); break;
                case "GridView": v = new GridView(context); break;
                case "ListView": v = new ListView(context); break;
                case "Gallery": v = new Gallery(context); break;
                case "WebView": v = new Android.Webkit.WebView(context); break;
                // Elements other than these ten views throw here, where Android would inflate
                // them.
                default: throw new NotSupportedException("no view " + e.Name.LocalName);
            }
            var id = Res.Attr(e, "id");
            if (id != null) v.Id = Res.Id("Id", id);
            var text = Res.Attr(e, "text");
            // Only the id, text and src attributes are read; sizes, gravity and every other
            // attribute are ignored, and a text given as a resource reference is shown literally
            // instead of being resolved.
            if (text != null) ((TextView)v).Text = text;
            var src = Res.Attr(e, "src");
            if (src != null) ((ImageView)v).SetImageResource(Res.Id("Drawable", src));
            foreach (var c in e.Elements()) ((ViewGroup)v).AddView(Build(c));
            return v;
        }
    }

    public class MenuInflater
    {
        public MenuInflater(Context context) { }
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var e in XDocument.Load(Res.File("Layout", menuRes)).Root.Elements("item"))
            {
                menu.Add(new MenuItem { ItemId = Res.Id("Id", Res.Attr(e, "id")), Title = Res.Attr(e, "title") });
            }
        }
    }

    public interface IMenu { void Add(IMenuItem item); IList<IMenuItem> Items { get; } }
    public interface IMenuItem { int ItemId { get; } string Title { get; } }
    internal class Menu : IMenu
    {
        public IList<IMenuItem> Items { get; } = new List<IMenuItem>();
        public void Add(IMenuItem item) { Items.Add(item); }
    }
    internal class MenuItem : IMenuItem { public int ItemId { get; set; } public string Title { get; set; } }
    public class MotionEvent { }
}

namespace Android.Widget
{
    using Android.Views;

    public enum Orientation { Horizontal, Vertical }
    public enum ToastLength { Short, Long }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }
        /// <summary>
        /// Ignored in this stub.
        /// </summary>
        public void SetGravity(GravityFlags gravity) { }
        public new class LayoutParams : ViewGroup.LayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public string Text { get; set; }
        public void SetText(string text, BufferType type) { Text = text; }
        internal override string Describe() { return " \"" + Text + "\""; }
        public enum BufferType { Normal, Spannable, Editable }
    }
    public class EditText : TextView { public EditText(Context context) : base(context) { } }
    public class Button : TextView { public Button(Context context) : base(context) { } }

    public class ImageView : View
    {
        string image;
        public ImageView(Context context) : base(context) { }
        public void SetImageResource(int resId) { Res.File("Drawable", resId); image = Res.Name("Drawable", resId); }
        public void SetImageBitmap(Bitmap bm) { image = bm == null ? null : "bitmap " + bm.Width + "x" + bm.Height; }
        internal override string Describe() { return image == null ? "" : " image=" + image; }
    }
    public class ImageButton : ImageView { public ImageButton(Context context) : base(context) { } }

    public abstract class BaseAdapter
    {
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        /// <summary>
        /// Does nothing in this stub; the screen print asks the adapter for every row afresh, so
        /// changes show without it.
        /// </summary>
        public void NotifyDataSetChanged() { }
    }
    public abstract class BaseAdapter<T> : BaseAdapter { public abstract T this[int position] { get; } }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }
        public BaseAdapter Adapter { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        internal void PerformItemClick(int position)
        {
            if (Adapter == null || position < 0 || position >= Adapter.Count || ItemClick == null) throw new UserError("no item " + position + " to tap");
            ItemClick(this, new ItemClickEventArgs { Position = position, Id = Adapter.GetItemId(position) });
        }
        internal override void Print(StringBuilder sb, string indent)
        {
            base.Print(sb, indent);
            for (int i = 0; Adapter != null && i < Adapter.Count; i++)
            {
                sb.Append(indent).Append("  [").Append(i).AppendLine("]");
                // Each row is built with a null convertView on every print, where Android recycles
                // row views.
                SetUpChild(Adapter.GetView(i, null, this)).Print(sb, indent + "    ");
            }
        }
        internal virtual View SetUpChild(View child) { return child; }
        public class ItemClickEventArgs : EventArgs { public int Position { get; internal set; } public long Id { get; internal set; } }
    }
    public class GridView : AdapterView
    {
        int columns = 1;
        public GridView(Context context) : base(context) { }
        public void SetNumColumns(int numColumns) { columns = numColumns; }
        internal override string Describe() { return " columns=" + columns; }
    }
    public class ListView : AdapterView { public ListView(Context context) : base(context) { } }
    public class Gallery : AdapterView
    {
        public Gallery(Context context) : base(context) { }
        // The gallery lays a child out with its own parameters, as Android's casts them.
        internal override View SetUpChild(View child) { _ = (LayoutParams)child.LayoutParameters; return child; }
        public new class LayoutParams : ViewGroup.LayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }
    }

    public class Toast
    {
        string text;
        /// <summary>
        /// The duration is ignored; Show only records the text as the device's last toast.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast { text = text }; }
        public void Show() { Device.Current.LastToast = text; }
    }
}

namespace Android.Graphics
{
    public class Bitmap
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        internal static Bitmap Decode(Stream stream)
        {
            try { using (var image = System.Drawing.Image.FromStream(stream)) return new Bitmap { Width = image.Width, Height = image.Height }; }
            catch (ArgumentException) { return null; }
        }
    }
    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) { return Bitmap.Decode(new MemoryStream(data, offset, length)); }
        public static Bitmap DecodeStream(Stream stream) { return Bitmap.Decode(stream); }
    }
}

namespace Android.Webkit
{
    public class WebSettings { public bool JavaScriptEnabled { get; set; } }
    public class WebView : Android.Views.View
    {
        const string Assets = "file:///android_asset/";
        string page;
        public WebView(Context context) : base(context) { }
        public WebSettings Settings { get; } = new WebSettings();
        public void LoadUrl(string url)
        {
            // Only pages under the app's assets load here, where Android would also fetch network
            // URLs; the page is kept as its text with tags stripped, so JavaScriptEnabled has no
            // effect.
            if (!url.StartsWith(Assets)) throw new NotSupportedException("no network page " + url);
            var html = File.ReadAllText(System.IO.Path.Combine(Res.Dir, "Assets", url.Substring(Assets.Length)));
            page = Regex.Replace(Regex.Replace(html, "<[^>]*>", " "), @"\s+", " ").Trim();
        }
        internal override string Describe() { return " \"" + page + "\""; }
    }
}

namespace Java.Net
{
    public class URLConnection : IDisposable
    {
        public Stream InputStream { get; internal set; }
        public void Dispose() { InputStream.Dispose(); }
    }
    public class URL
    {
        readonly string spec;
        public URL(string spec) { this.spec = spec; }
        public URLConnection OpenConnection()
        {
            // The request is sent here, where Java's openConnection only prepares the connection
            // and connects when the stream is read; a WebException becomes an IOException.
            try { return new URLConnection { InputStream = System.Net.WebRequest.Create(spec).GetResponse().GetResponseStream() }; }
            catch (System.Net.WebException e) { throw new Java.IO.IOException(e.Message); }
        }
    }
}

namespace Java.IO { public class IOException : Exception { public IOException(string message) : base(message) { } } }
