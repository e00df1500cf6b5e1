using Android.App;
using Android.OS;

namespace GalviVo.Classes
{
    /// <summary>
    /// The search page: the header with its search bar, which opens AdvertismentList.
    /// </summary>
    [Activity(Label = "جستجو", Theme = "@style/Theme.LightLayout")]
    public class Search : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.searchPage);
        }

        public override void ReFillData()
        {
        }
    }
}
