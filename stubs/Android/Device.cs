// Stand-in for Android, the host: the device. It starts GalviVo's activities from intents, keeps
// the back stack, runs the UI thread's queue, takes a user's actions and prints the screen.
// Main is the console start: one command a line on standard input (see ../../README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using Orientation = Android.Content.Res.Orientation;

namespace Android
{
    public class UserError : Exception { public UserError(string message) : base(message) { } }

    static class Res
    {
        internal static Type Resource;
        internal static string Dir;
        static FieldInfo[] Fields(string kind) { return Resource.GetNestedType(kind).GetFields(); }
        internal static string Name(string kind, int id) { return Fields(kind).First(f => (int)f.GetRawConstantValue() == id).Name; }
        // Takes a plain name or a layout's reference such as @+id/NAME or @drawable/NAME.
        internal static int Id(string kind, string name)
        {
            name = name.Substring(name.IndexOf('/') + 1);
            var f = Fields(kind).FirstOrDefault(x => x.Name == name);
            if (f == null) throw new UserError("no resource " + kind + "." + name);
            return (int)f.GetRawConstantValue();
        }
        internal static string Attr(XElement e, string name) { return (string)e.Attribute(XName.Get(name, "http://schemas.android.com/apk/res/android")); }
        internal static string File(string kind, int id)
        {
            var name = Name(kind, id);
            var file = Directory.GetFiles(Path.Combine(Dir, "Resources", kind.ToLowerInvariant())).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
            if (file == null) throw new FileNotFoundException("missing resource " + kind + "." + name);
            return file;
        }
    }

    class SystemScreen : Activity
    {
        protected internal override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            SetContentView(new TextView(this) { Text = Intent.Action + " " + Intent.Data });
        }
    }

    // Android refuses network access from the UI thread; every http request passes here.
    class NetworkCheck : System.Net.IWebRequestCreate
    {
        public System.Net.WebRequest Create(System.Uri uri)
        {
            if (Device.Current.OnUiThread) throw new Android.OS.NetworkOnMainThreadException();
            return System.Net.WebRequest.CreateDefault(uri);
        }
    }

    public class Device
    {
        public static Device Current;
        public readonly List<Activity> Stack = new List<Activity>();
        public readonly List<Dialog> Dialogs = new List<Dialog>();
        public readonly Configuration Configuration = new Configuration { Orientation = Orientation.Portrait };
        public string LastToast;
        readonly Assembly app;
        readonly Queue<Action> queue = new Queue<Action>();
        readonly Thread uiThread = Thread.CurrentThread;

        static Device() { System.Net.WebRequest.RegisterPrefix("http://", new NetworkCheck()); }

        public Device(Assembly app)
        {
            this.app = app;
            Res.Resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            Res.Dir = Path.GetDirectoryName(new Uri(app.CodeBase).LocalPath);
            Current = this;
        }

        public Activity Top { get { return Stack.LastOrDefault(); } }

        public void Launch()
        {
            Start(new Intent(null, app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));
            Idle();
        }

        public void Start(Intent intent)
        {
            // Unlike Android, an intent with no class is not resolved but opens a screen showing
            // its action and data, and the activity below gets no pause or stop calls.
            var a = (Activity)Activator.CreateInstance(intent.Component ?? typeof(SystemScreen), true);
            a.Intent = intent;
            Stack.Add(a);
            // Every start passes a null bundle, also on the restart after Rotate, where Android
            // would pass the saved state.
            a.OnCreate(null);
            a.OnStart();
            a.OnResume();
        }

        public void Finish(Activity activity)
        {
            bool top = activity == Top;
            Stack.Remove(activity);
            // Removal takes effect at once, where Android finishes later; only the activity that
            // becomes the top is resumed, and the finished one gets no destroy call.
            if (top && Top != null) Top.OnResume();
        }

        internal bool OnUiThread { get { return Thread.CurrentThread == uiThread; } }

        public void RunOnUiThread(Action action)
        {
            if (OnUiThread) action();
            else lock (queue) queue.Enqueue(action);
        }

        public void Idle()
        {
            var end = DateTime.Now.AddSeconds(30);
            while (true)
            {
                Action next = null;
                lock (queue) if (queue.Count > 0) next = queue.Dequeue();
                if (next != null) { next(); continue; }
                if (!Dialogs.OfType<ProgressDialog>().Any()) return;
                if (DateTime.Now > end) throw new TimeoutException("the progress dialog still shows");
                Thread.Sleep(10);
            }
        }

        View Find(string idName)
        {
            int id = Res.Id("Id", idName);
            var v = Dialogs.Select(d => d.View?.FindViewById(id)).LastOrDefault(x => x != null) ?? Top.Content?.FindViewById(id);
            if (v == null) throw new UserError("no view " + idName + " on the screen");
            return v;
        }

        public void Click(string id) { Find(id).PerformClick(); Idle(); }
        public void Item(string id, int n) { ((AdapterView)Find(id)).PerformItemClick(n); Idle(); }
        public void Type(string id, string text) { ((TextView)Find(id)).Text = text; }
        public void StartClass(string name)
        {
            var type = app.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Activity).IsAssignableFrom(t));
            if (type == null) throw new UserError("no activity " + name);
            Start(new Intent(null, type));
            Idle();
        }

        public void Back()
        {
            var dialog = Dialogs.OfType<AlertDialog>().LastOrDefault();
            // Unlike Android, where a showing non-cancelable dialog takes the Back key and ignores
            // it, a progress dialog is passed over here and the activity gets Back.
            if (dialog != null) dialog.Dismiss();
            else Top.OnBackPressed();
            Idle();
        }

        public IList<IMenuItem> Menu(string id = null)
        {
            var menu = new Views.Menu();
            Top.OnCreatePanelMenu(0, menu);
            if (id == null) return menu.Items;
            var item = menu.Items.FirstOrDefault(i => i.ItemId == Res.Id("Id", id));
            if (item == null) throw new UserError("no menu item " + id);
            Top.OnOptionsItemSelected(item);
            Idle();
            return menu.Items;
        }

        public void Rotate()
        {
            var a = Top;
            Configuration.Orientation = Configuration.Orientation == Orientation.Portrait ? Orientation.Landscape : Orientation.Portrait;
            if ((a.GetType().GetCustomAttribute<ActivityAttribute>()?.ConfigurationChanges & ConfigChanges.Orientation) != 0)
                a.OnConfigurationChanged(Configuration);
            else { Stack.Remove(a); Start(a.Intent); }
            Idle();
        }

        public string Screen()
        {
            var sb = new StringBuilder();
            var a = Top;
            sb.AppendLine("== " + a.GetType().Name + " \"" + a.GetType().GetCustomAttribute<ActivityAttribute>()?.Label + "\" " + Configuration.Orientation.ToString().ToLowerInvariant());
            a.Content?.Print(sb, "");
            foreach (var d in Dialogs)
                if (d.View != null) { sb.AppendLine("-- dialog"); d.View.Print(sb, "  "); }
                else sb.AppendLine("-- progress: " + d.Text);
            if (LastToast != null) sb.AppendLine("-- toast: " + LastToast);
            return sb.ToString();
        }

        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            Console.InputEncoding = new UTF8Encoding(false);
            var device = new Device(Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GalviVo.dll")));
            device.Launch();
            Console.Write(device.Screen());
            string line;
            while (device.Top != null && (line = Console.ReadLine()) != null)
            {
                var w = line.Trim().Split(new[] { ' ' }, 3);
                Func<int, string> arg = i => i < w.Length ? w[i] : throw new UserError("the command needs " + i + " argument(s)");
                device.LastToast = null;
                try
                {
                    switch (w[0])
                    {
                        case "click": device.Click(arg(1)); break;
                        case "item": device.Item(arg(1), int.Parse(arg(2))); break;
                        case "type": device.Type(arg(1), w.Length > 2 ? w[2] : ""); break;
                        case "back": device.Back(); break;
                        case "menu":
                            var items = device.Menu(w.Length > 1 ? w[1] : null);
                            if (w.Length == 1) foreach (var i in items) Console.WriteLine("menu " + Res.Name("Id", i.ItemId) + ": " + i.Title);
                            break;
                        case "rotate": device.Rotate(); break;
                        case "start": device.StartClass(arg(1)); break;
                        case "screen": break;
                        case "": continue;
                        default: throw new UserError("commands: click ID, item ID N, type ID TEXT, back, menu [ID], rotate, start CLASS, screen");
                    }
                }
                catch (Exception e) when (e is UserError || e is FormatException)
                {
                    Console.WriteLine("? " + e.Message);
                    continue;
                }
                Console.Write(device.Top != null ? device.Screen() : "== the app has ended\n");
            }
            return 0;
        }
    }
}
