using Android.App;
using Android.OS;

namespace GalviVo.Classes
{
    /// <summary>
    /// Shows the publisher's contact text from its layout.
    /// </summary>
    [Activity(Label = "تماس با ما", Theme = "@style/Theme.LightLayout")]
    public class ContactUs : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.ContactUs);
        }

        public override void ReFillData()
        {
        }
    }
}
