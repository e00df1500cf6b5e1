/*
 * Loads the main categories from a web service on a worker thread and shows them in a grid whose
 * column count follows the screen orientation, or swaps in an error page when the call fails.
 * OnCreate, the error page's refresh button and ReFillData all start the same load.
 * GetMainCategories then decides on the UI thread whether to restore the grid or show the error
 * page, tracked by ShowErrorPage. Tapping a category opens SubCategories with that category's id,
 * and back must be pressed twice to leave.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using GalviVo.Classes;
using Orientation = Android.Content.Res.Orientation;
using GalviVo.com.selvolia811;

using System.Threading;

namespace GalviVo
{
    /// <summary>
    /// Orientation and screen size changes are declared as handled here, so rotating does not
    /// recreate the activity; OnConfigurationChanged resets the grid columns instead.
    /// </summary>
    [Activity(Label = "نیازمندیهای نمونه", Icon = "@drawable/icon", Theme = "@style/Theme.LightLayout",
        MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class Activity1 : Classes.BaseActivity
    {

        /// <summary>
        /// One error-page object serves every failure; its three events are hooked once in
        /// OnCreate.
        /// </summary>
        private GalviVo.Classes.InternetErrorPage internetErrorPage = new Classes.InternetErrorPage();
        private ProgressDialog progressDialog;
        /// <summary>
        /// Set by the first back press and cleared in OnResume; only a press while it is set
        /// actually leaves.
        /// </summary>
        bool doubleBackToExitPressedOnce = false;
        /// <summary>
        /// True while the error page replaces the content. It stops a second failure from
        /// rebuilding the page and tells a later success to bring back the main layout.
        /// </summary>
        bool ShowErrorPage = false;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Goes through BaseActivity's override, which adds the header and, for this layout,
            // the search bar.
            this.SetContentView(Resource.Layout.main);
            internetErrorPage.RefreshData += new EventHandler(internetErrorPage_RefreshData);
            internetErrorPage.ShowWifi += new EventHandler(internetErrorPage_ShowWifi);
            internetErrorPage.ShowWireLess += new EventHandler(internetErrorPage_ShowWireLess);
            progressDialog = ProgressDialog.Show(this, "", "در حال دریافت اطلاعات", true);
            // The worker makes the web call in GetMainCategories, which Android refuses on the UI
            // thread, and posts the screen's changes; the posts run in order, so the dialog is
            // dismissed after loading finishes or fails.
            new Thread(new ThreadStart(delegate
            {
                GetMainCategories();
                RunOnUiThread(() => progressDialog.Dismiss());
            })).Start();
            GridView mainCatGridView = FindViewById<GridView>(Resource.Id.tblMain);
            // Four columns in landscape, two otherwise.
            mainCatGridView.SetNumColumns(Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape ? 4 : 2);
        }
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            GridView mainCatGridView = FindViewById<GridView>(Resource.Id.tblMain);
            // While the error page is shown the grid is not in the view tree, and the lookup
            // returns null.
            if (mainCatGridView != null)
                mainCatGridView.SetNumColumns(newConfig.Orientation == Android.Content.Res.Orientation.Landscape ? 4 : 2);
            base.OnConfigurationChanged(newConfig);
        }
        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnResume()
        {
            base.OnResume();
            doubleBackToExitPressedOnce = false;
        }

        public override void OnBackPressed()
        {
            if (doubleBackToExitPressedOnce)
            {
                base.OnBackPressed();
                return;
            }
            doubleBackToExitPressedOnce = true;
            Toast.MakeText(this, "برای خروج کلید بازگشت را دوبار بزنید.", ToastLength.Short).Show();
        }


        /// <summary>
        /// e.Id comes from MainCatAdapter.GetItemId, which is the category's MainID, and is
        /// narrowed to int for the extra.
        /// </summary>
        void mainCatGridView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var intent = new Intent(this, typeof(Classes.SubCategories));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("MainCatID", (int)e.Id);
            StartActivity(intent);
        }

        private void GetMainCategories()
        {
            try
            {
                UploadAds uploadAds = new UploadAds();
                // Blocking web call with the stored credentials; any exception it throws lands in
                // the catch below.
                var result = uploadAds.GetMainCategory(Settings.CompanyID, Settings.UserName, Settings.PWD);
                RunOnUiThread(() =>
                {
                    if (ShowErrorPage)
                    {
                        // Rebuilds the whole wrapped layout, so the grid found next is a new one.
                        SetContentView(Resource.Layout.main);
                        ShowErrorPage = false;
                    }
                    GridView mainCatGridView = FindViewById<GridView>(Resource.Id.tblMain);
                    // A layout restored after the error page needs its column count set again.
                    mainCatGridView.SetNumColumns(Resources.Configuration.Orientation == Orientation.Landscape ? 4 : 2);

                    // The grid is kept when the layout was not rebuilt, so the handler is removed
                    // before it is added to keep one per grid.
                    mainCatGridView.ItemClick -= mainCatGridView_ItemClick;
                    mainCatGridView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(mainCatGridView_ItemClick);
                    var adapter = new MainCatAdapter(this, result);
                    mainCatGridView.Adapter = adapter;
                });
            }
            catch (Exception)
            {
                RunOnUiThread(() =>
                {
                    // A page already on screen is kept as it is, so repeated failures don't
                    // inflate another.
                    if (ShowErrorPage) return;
                    View internetErrorPageView = LayoutInflater.Inflate(Resource.Layout.internetErrorPage, null);

                    // The page's events are subscribed once in OnCreate; each new page wires its own
                    // buttons to them.
                    internetErrorPage.Initial(internetErrorPageView);

                    LinearLayout wrapper = new LinearLayout(this);
                    wrapper.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent,
                                     LinearLayout.LayoutParams.FillParent);
                    wrapper.SetGravity(GravityFlags.Center);
                    wrapper.AddView(internetErrorPageView);
                    // The View overload of SetContentView is not overridden in BaseActivity, so
                    // the error page shows without the header.
                    SetContentView(wrapper);
                    ShowErrorPage = true;
                });
            }
        }

        void internetErrorPage_ShowWireLess(object sender, EventArgs e)
        {
            // Opens the system wireless settings so a connection can be turned on before
            // refreshing.
            StartActivity(new Intent(Android.Provider.Settings.ActionWirelessSettings));
        }

        void internetErrorPage_ShowWifi(object sender, EventArgs e)
        {
            // Opens the system Wi-Fi settings.
            StartActivity(new Intent(Android.Provider.Settings.ActionWifiSettings));
        }

        void internetErrorPage_RefreshData(object sender, EventArgs e)
        {
            // Unlike the first load, this dialog can be cancelled with back, since the fifth
            // argument is true.
            progressDialog = ProgressDialog.Show(this, "", "در حال دریافت اطلاعات", true, true);
            new Thread(new ThreadStart(delegate
            {
                GetMainCategories();
                RunOnUiThread(() => progressDialog.Dismiss());
            })).Start();
        }

        public override void ReFillData()
        {
            // Reloads the categories exactly as OnCreate does, behind a dialog that cannot be
            // cancelled.
            progressDialog = ProgressDialog.Show(this, "", "در حال دریافت اطلاعات", true);
            new Thread(new ThreadStart(delegate
            {
                GetMainCategories();
                RunOnUiThread(() => progressDialog.Dismiss());
            })).Start();
        }


    }
}
