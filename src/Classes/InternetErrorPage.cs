using System;
using Android.Views;
using Android.Widget;

namespace GalviVo.Classes
{
    /// <summary>
    /// The page shown when the web service cannot be reached: retry, Wi-Fi and GPRS settings.
    /// </summary>
    public class InternetErrorPage
    {
        public event EventHandler RefreshData;
        public event EventHandler ShowWifi;
        public event EventHandler ShowWireLess;

        /// <summary>
        /// Wires the buttons of a newly inflated internetErrorPage layout to the events.
        /// </summary>
        public void Initial(View view)
        {
            view.FindViewById<Button>(Resource.Id.btnRetryGetData).Click += (sender, e) => RefreshData(sender, e);
            view.FindViewById<Button>(Resource.Id.btnWiFiSeting).Click += (sender, e) => ShowWifi(sender, e);
            view.FindViewById<Button>(Resource.Id.btnGPRSSetting).Click += (sender, e) => ShowWireLess(sender, e);
        }
    }
}
