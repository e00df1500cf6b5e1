// Stand-in for Android, the host: the Android.App, Content, OS, Net, Provider and Runtime types
// that GalviVo calls, written from its calls. Device.cs plays the device; no Android runs here.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label, Icon, Theme;
        public bool MainLauncher;
        public ConfigChanges ConfigurationChanges;
    }

    public class Activity : Context
    {
        internal View Content;
        public Intent Intent { get; set; }
        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnStart() { }
        protected internal virtual void OnResume() { }
        public virtual void OnBackPressed() { Finish(); }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual bool OnCreatePanelMenu(int featureId, IMenu menu) { return OnCreateOptionsMenu(menu); }
        public virtual bool OnCreateOptionsMenu(IMenu menu) { return false; }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
        public virtual bool OnTouchEvent(MotionEvent e) { return false; }
        public virtual void SetContentView(int layoutResID) { SetContentView(LayoutInflater.Inflate(layoutResID, null)); }
        public virtual void SetContentView(View view) { Content = view; }
        public T FindViewById<T>(int id) where T : View { return Content?.FindViewById<T>(id); }
        public void RunOnUiThread(Action action) { Device.Current.RunOnUiThread(action); }
        public void Finish() { Device.Current.Finish(this); }
    }

    public class Dialog
    {
        internal View View;
        internal string Text;
        internal void Open() { Device.Current.Dialogs.Add(this); }
        /// <summary>
        /// Hide removes the dialog from the device just as Dismiss does, unlike Android, where a
        /// hidden dialog stays and can be shown again.
        /// </summary>
        public void Hide() { Device.Current.Dialogs.Remove(this); }
        public void Dismiss() { Hide(); }
    }

    public class ProgressDialog : Dialog
    {
        /// <summary>
        /// The context and the indeterminate and cancelable flags are ignored in this stub; only
        /// the title and message are kept, as the dialog's text.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable = false)
        {
            var d = new ProgressDialog { Text = title + " " + message };
            d.Open();
            return d;
        }
    }

    public class AlertDialog : Dialog
    {
        public class Builder
        {
            View view;
            public Builder(Context context) { }
            public Builder SetView(View view) { this.view = view; return this; }
            public AlertDialog Create() { return new AlertDialog { View = view }; }
            public AlertDialog Show() { var d = Create(); d.Open(); return d; }
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public const string LayoutInflaterService = "layout_inflater";
        public LayoutInflater LayoutInflater { get { return new LayoutInflater(this); } }
        public Resources Resources { get { return new Resources { Configuration = Device.Current.Configuration }; } }
        /// <summary>
        /// Any other name gives null in this stub, where Android returns the named system service.
        /// </summary>
        public object GetSystemService(string name) { return name == LayoutInflaterService ? LayoutInflater : null; }
        /// <summary>
        /// Unlike Android, which starts the activity later on the main thread, here the new
        /// activity is created, started and resumed before this call returns.
        /// </summary>
        public void StartActivity(Intent intent) { Device.Current.Start(intent); }
    }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearWhenTaskReset = 0x80000 }

    public class Intent
    {
        public const string ActionDial = "android.intent.action.DIAL";
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        internal Type Component;
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Intent() { }
        public Intent(Context context, Type type) { Component = type; }
        public Intent(string action) { Action = action; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public int GetIntExtra(string name, int defaultValue) { object v; return extras.TryGetValue(name, out v) && v is int ? (int)v : defaultValue; }
        public string GetStringExtra(string name) { object v; extras.TryGetValue(name, out v); return v as string; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetClass(Context context, Type type) { Component = type; return this; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined, Portrait, Landscape }
    public class Configuration { public Orientation Orientation { get; set; } }
    public class Resources { public Configuration Configuration { get; internal set; } }
}

namespace Android.OS
{
    public class Bundle { }
    public class NetworkOnMainThreadException : Exception { }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) { return new Uri(uriString); }
        public override string ToString() { return text; }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";
        public const string ActionWirelessSettings = "android.settings.WIRELESS_SETTINGS";
    }
}

namespace Android.Runtime { public static class ResourceIdManager { public static void UpdateIdValues() { } } }
namespace Android.Database { internal class Imported { } }
namespace Android.Graphics.Drawables { internal class Imported { } }
namespace Android.Nfc { internal class Imported { } }
namespace Android.Text { internal class Imported { } }
namespace Android.Util { internal class Imported { } }
namespace Android.Views.InputMethods { internal class Imported { } }
