/*
 * Loads advertisements from the UploadAds web service through LoadWithProgress, one page at a
 * time. It runs a keyword search when the intent carries a SearchWord string and otherwise lists
 * the SubCatID subcategory. OnCreate and ReFillData fetch page 1 and bind it with a new adapter,
 * and the next-page button fetches pageNo + 1 and appends it to that adapter.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using GalviVo.com.selvolia811;

namespace GalviVo.Classes
{
    /// <summary>
    /// Lists the ads that hold the "SearchWord" extra, or else those of the "SubCatID" subcategory,
    /// one page at a time; the button under the list appends the next page.
    /// </summary>
    [Activity(Label = "آگهی ها", Theme = "@style/Theme.LightLayout")]
    public class AdvertismentList : BaseActivity
    {
        private AdsListAdapter adapter;
        /// <summary>
        /// Number of the last page put in the list; ShowFirstPage resets it to 1 and ShowNextPage
        /// counts it up.
        /// </summary>
        private int pageNo;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.AdvertismentList);
            // pageNo is read when the click happens, not when the handler is wired, so each click
            // asks for the page after the last one shown.
            FindViewById<Button>(Resource.Id.btnNextPage).Click += (sender, e) => LoadWithProgress(() => GetPage(pageNo + 1), ShowNextPage);
            ReFillData();
        }

        private AdsMonoData[] GetPage(int page)
        {
            UploadAds uploadAds = new UploadAds();
            string searchWord = Intent.GetStringExtra("SearchWord");
            // Any SearchWord extra wins over SubCatID; a missing SubCatID is sent as 0.
            if (searchWord != null)
                return uploadAds.SearchAds(Settings.CompanyID, Settings.UserName, Settings.PWD, searchWord, page);
            return uploadAds.GetAds(Settings.CompanyID, Settings.UserName, Settings.PWD, Intent.GetIntExtra("SubCatID", 0), page);
        }

        private void ShowFirstPage(AdsMonoData[] ads)
        {
            adapter = new AdsListAdapter(this, new List<AdsMonoData>(ads));
            // Counting restarts here, so a refresh through ReFillData drops the appended pages
            // along with the old adapter.
            pageNo = 1;
            FindViewById<ListView>(Resource.Id.ADS_ListView).Adapter = adapter;
        }

        private void ShowNextPage(AdsMonoData[] ads)
        {
            adapter.refill(ads);
            // Advanced only once the page has been appended.
            pageNo++;
        }

        public override void ReFillData()
        {
            LoadWithProgress(() => GetPage(1), ShowFirstPage);
        }
    }
}
