/*
 * Fetches the subcategories of the MainCatID main category from the UploadAds web service through
 * LoadWithProgress and binds them to the list with a SubCatAdapter. Tapping a row opens
 * AdvertismentList for that subcategory. OnCreate wires the item click before the first load, and
 * each ReFillData replaces the adapter.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using GalviVo.com.selvolia811;

namespace GalviVo.Classes
{
    /// <summary>
    /// Lists the subcategories of the main category given in the "MainCatID" extra.
    /// </summary>
    [Activity(Label = "زیرگروه ها", Theme = "@style/Theme.LightLayout")]
    public class SubCategories : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.SubCategories);
            FindViewById<ListView>(Resource.Id.SubCat_ListView).ItemClick += SubCatListView_ItemClick;
            ReFillData();
        }

        void SubCatListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var intent = new Intent(this, typeof(AdvertismentList));
            intent.AddFlags(ActivityFlags.NewTask);
            // The list item id is the SubID from SubCatAdapter.GetItemId.
            intent.PutExtra("SubCatID", (int)e.Id);
            StartActivity(intent);
        }

        public override void ReFillData()
        {
            // A missing MainCatID is sent as 0.
            LoadWithProgress(() => new UploadAds().GetSubCategory(Settings.CompanyID, Settings.UserName, Settings.PWD, Intent.GetIntExtra("MainCatID", 0)),
                result => FindViewById<ListView>(Resource.Id.SubCat_ListView).Adapter = new SubCatAdapter(this, result));
        }
    }
}
