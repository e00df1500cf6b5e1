/*
 * Base class for the app's screens. Its SetContentView(int) wraps any layout in a vertical column
 * with a shared header on top and, for the main and search layouts only, a search bar between the
 * header and the content. The header's buttons dial a phone number and open ContactUs, and the
 * search bar's button opens AdvertismentList with the typed word. The options menu opens About,
 * Contact or the main screen, LoadWithProgress runs a fetch off the UI thread, and each subclass
 * must supply ReFillData.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace GalviVo.Classes
{
    public abstract class BaseActivity : Activity
    {
        private int LAYOUTRESID;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        /// <summary>
        /// Each call inflates a fresh header and search bar, so the click handlers below attach to
        /// new buttons and never pile up on old ones; the previous content is replaced as a whole.
        /// </summary>
        public override void SetContentView(int layoutResID)
        {

            LinearLayout wrapper = new LinearLayout(this);
            wrapper.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent,
                             LinearLayout.LayoutParams.FillParent);
            wrapper.Orientation = Orientation.Vertical;
            LinearLayout header = LayoutInflater.Inflate(Resource.Layout.layout_head, null, false) as LinearLayout;
            LinearLayout layheadSearch = LayoutInflater.Inflate(Resource.Layout.layout_head_search, null, false) as LinearLayout;
            LayoutInflater inflater = (LayoutInflater)GetSystemService(Context.LayoutInflaterService);
            //You should then use the LayoutInflater to get a View of your new activity.
            View mainView = inflater.Inflate(layoutResID, null);
            // Fill-parent on both axes lets the content take the space left below the header and
            // search bar.
            mainView.LayoutParameters =
            new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent);

            wrapper.AddView(header);
            // The same test guards the button wiring below, so other layouts get neither the
            // search bar nor its handler.
            if (layoutResID == Resource.Layout.main || layoutResID == Resource.Layout.searchPage) wrapper.AddView(layheadSearch);

            wrapper.AddView(mainView);


            ImageButton btnContactUs = header.FindViewById<ImageButton>(Resource.Id.btnContactUs_head);
            btnContactUs.Click += BtnContactUs_Click;
            ImageButton btnTel = header.FindViewById<ImageButton>(Resource.Id.btnTel);
            btnTel.Click += btnTel_Click;


            LAYOUTRESID = layoutResID;
            if (layoutResID == Resource.Layout.main || layoutResID == Resource.Layout.searchPage)
            {
                TextView txtsearch = layheadSearch.FindViewById<TextView>(Resource.Id.txtSearch_headsearch);
                txtsearch.ClearFocus();
                ImageButton btnSearchAndResult = layheadSearch.FindViewById<ImageButton>(Resource.Id.btnSearchAndResult_headSearch);
                btnSearchAndResult.Click += btnSearchAndResult_Click;
            }


            //and then you use the base.SetContentView([your method name]);
            base.SetContentView(wrapper);


        }

        void btnTel_Click(object sender, EventArgs e)
        {
            // ActionDial opens the dialer with the number filled in; the user still has to place
            // the call.
            var intentDial = new Intent(Intent.ActionDial);
            intentDial.AddFlags(ActivityFlags.NewTask);
            intentDial.SetData(Android.Net.Uri.Parse("tel:08100000000"));
            StartActivity(intentDial);
        }
        void BtnContactUs_Click(object sender, EventArgs e)
        {
            var intent = new Intent();
            intent.SetClass(this, typeof(ContactUs));
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }
        void btnSearchAndResult_Click(object sender, EventArgs e)
        {
            // The box is looked up in the whole content, which holds the search bar only for the
            // two layouts that show it.
            TextView txt = FindViewById<TextView>(Resource.Id.txtSearch_headsearch);
            var intent = new Intent(this, typeof(AdvertismentList));
            intent.AddFlags(ActivityFlags.NewTask);
            // The typed text goes to AdvertismentList under the SearchWord key.
            intent.PutExtra("SearchWord", txt.Text);
            StartActivity(intent);
        }

        void btnSearch_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(Search));
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }
        void btnmenu_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(Activity1));
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }

        public override bool OnCreatePanelMenu(int featureId, IMenu menu)
        {
            return base.OnCreatePanelMenu(featureId, menu);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater inflater = new MenuInflater(this);
            // The menu items come from a resource in the layout folder; returning true makes the
            // menu show.
            inflater.Inflate(Resource.Layout.options_menu, menu);
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Handle item selection
            if (item.ItemId == Resource.Id.btnAboutUs)
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(AboutUs));
                // ClearWhenTaskReset marks the opened screen to be cleared when the task is reset
                // from the launcher.
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset);
                StartActivity(intent);
            }
            else if (item.ItemId == Resource.Id.btnContactUs)
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(ContactUs));
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset);
                StartActivity(intent);
            }

            else if (item.ItemId == Resource.Id.btnMainMenu)
            {
                var intent = new Intent(this, typeof(Activity1));
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset);
                StartActivity(intent);
            }
            
            // Base is called for every item, handled or not, and its result is returned.
            return base.OnOptionsItemSelected(item);
        }    


        /// <summary>
        /// Fetches on a worker, as Activity1 loads, since Android refuses network access on the UI
        /// thread, then shows the result on the UI thread, or a toast when the fetch fails, while
        /// the progress dialog shows.
        /// </summary>
        protected void LoadWithProgress<T>(Func<T> fetch, Action<T> show)
        {
            // The dialog is a local variable, so overlapping loads each dismiss their own.
            ProgressDialog progressDialog = ProgressDialog.Show(this, "", "در حال دریافت اطلاعات", true);
            new Thread(new ThreadStart(delegate
            {
                try
                {
                    T result = fetch();
                    RunOnUiThread(() => show(result));
                }
                catch (Exception)
                {
                    RunOnUiThread(() => Toast.MakeText(this, "خطا در دریافت اطلاعات", ToastLength.Short).Show());
                }
                // Posted after the result or the toast, so on both paths the dialog closes only
                // once either has been queued.
                RunOnUiThread(() => progressDialog.Dismiss());
            })).Start();
        }

        /// <summary>
        /// Each screen reloads its own data here; Activity1 repeats its category load and AboutUs
        /// does nothing.
        /// </summary>
        public abstract void ReFillData();

    }
}
