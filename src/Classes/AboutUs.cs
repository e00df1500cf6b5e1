/*
 * Shows a local HTML page from the app's assets in a WebView with JavaScript enabled, under the
 * header that BaseActivity's SetContentView adds.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Webkit;

namespace GalviVo.Classes
{
    [Activity(Label = "AboutUs", Theme = "@style/Theme.LightLayout")]
    
    class AboutUs : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


            this.SetContentView(Resource.Layout.about_us);
            WebView webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.LoadUrl("file:///android_asset/About.html");

        }

        /// <summary>
        /// Nothing is fetched, so a reload request does nothing.
        /// </summary>
        public override void ReFillData()
        {
            
        }
    }
}
