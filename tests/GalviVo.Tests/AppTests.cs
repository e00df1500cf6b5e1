/*
 * Tests that launch the GalviVo app on a Device object, drive it by clicks, list-item taps,
 * typing, rotation, Back and menu choices, and assert on the screen text, the activity stack,
 * toasts and open dialogs. Screen text is matched as strings holding "#id" markers, quoted labels
 * and "image=" entries. The service address and password live in the static Settings, so a test
 * makes loads fail by pointing ServiceUrl at an unreachable address or by setting a wrong
 * password. Dispose restores both values captured when the test instance was built. Because
 * Settings is shared static state, the assembly attribute turns off parallel runs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Android;
using Android.App;
using GalviVo;
using GalviVo.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalviVo.Tests
{
    /// <summary>
    /// Drives the app on the Android stand-in's device against the web-service stand-in that
    /// test.sh starts. Tests that change Settings put them back in Dispose.
    /// </summary>
    public class AppTests : IDisposable
    {
        /// <summary>
        /// An address with nothing to answer it, so every service call made while it is set fails
        /// and the app takes its error path.
        /// </summary>
        const string DownUrl = "http://localhost:1/UploadAds.asmx";
        /// <summary>
        /// The exact toast text the app shows when a call fails, compared with LastToast.
        /// </summary>
        const string LoadError = "خطا در دریافت اطلاعات";
        /// <summary>
        /// Captured at construction, before any test body runs, so Dispose can put back whatever a
        /// test changed; xUnit builds a new instance for each test.
        /// </summary>
        readonly string serviceUrl = Settings.ServiceUrl, pwd = Settings.PWD;
        /// <summary>
        /// A fresh device for each test, built from the app assembly that holds Activity1, so the
        /// stack and toasts start empty.
        /// </summary>
        readonly Device device = new Device(typeof(Activity1).Assembly);

        public void Dispose()
        {
            Settings.ServiceUrl = serviceUrl;
            Settings.PWD = pwd;
        }

        /// <summary>
        /// Counts literal occurrences of text in the screen dump; Regex.Escape makes any regex
        /// characters in it match as plain characters, so a screen with three "#lblText" entries
        /// gives 3.
        /// </summary>
        static int Count(string screen, string text) { return Regex.Matches(screen, Regex.Escape(text)).Count; }

        [Fact]
        public void MainScreen_ShowsHeaderSearchAndCategories_ColumnsFollowRotation()
        {
            device.Launch();
            var screen = device.Screen();
            Assert.Contains("#btnContactUs_head", screen);
            Assert.Contains("#txtSearch_headsearch", screen);
            // Two columns before rotation and four after it, so the column count follows
            // orientation.
            Assert.Contains("#tblMain columns=2", screen);
            Assert.Contains("image=icon_advertisement", screen);
            Assert.Contains("image=icon_job", screen);
            Assert.Contains("image=bitmap 2x2", screen);
            Assert.Contains("#name \"تبلیغات\"", screen);
            device.Rotate();
            Assert.Contains("#tblMain columns=4", device.Screen());
            // Rotating must not push another activity, so the stack still holds only the main
            // screen.
            Assert.Single(device.Stack);
        }

        [Fact]
        public void LoadFailure_ShowsErrorPage_SettingsButtonsAndRetry()
        {
            // The service rejects the wrong password, so launch ends on the error page instead of
            // the category table.
            Settings.PWD = "wrong";
            device.Launch();
            Assert.Contains("#btnRetryGetData", device.Screen());
            // Switching to the unreachable address and rotating before the retry checks that the
            // retry button still works after rotation and that a failed retry shows no category
            // table.
            Settings.ServiceUrl = DownUrl;
            device.Rotate();
            device.Click("btnRetryGetData");
            Assert.DoesNotContain("#tblMain", device.Screen());
            device.Click("btnWiFiSeting");
            // The Wi-Fi and mobile-data buttons are seen through their settings intent actions,
            // and Back returns to the error page.
            Assert.Contains("android.settings.WIFI_SETTINGS", device.Screen());
            device.Back();
            device.Click("btnGPRSSetting");
            Assert.Contains("android.settings.WIRELESS_SETTINGS", device.Screen());
            device.Back();
            Settings.ServiceUrl = serviceUrl;
            Settings.PWD = pwd;
            device.Click("btnRetryGetData");
            // Four columns because the device is still rotated from the earlier step.
            Assert.Contains("#tblMain columns=4", device.Screen());
        }

        [Fact]
        public void Reloads_KeepOneTapHandlerAndOneRetryHandler()
        {
            device.Launch();
            var main = (Activity1)device.Top;
            // A reload of an already loaded screen, followed by Idle so its posted work finishes.
            main.ReFillData();
            device.Idle();
            device.Item("tblMain", 0);
            // Tapping one category after the reload must open exactly one new screen, giving a
            // stack of two.
            Assert.Equal(2, device.Stack.Count);
            device.Back();
            // Two rounds of a failed reload followed by a retry must still end on the category
            // table, in two columns since this test never rotates.
            for (int i = 0; i < 2; i++)
            {
                Settings.ServiceUrl = DownUrl;
                main.ReFillData();
                device.Idle();
                Settings.ServiceUrl = serviceUrl;
                device.Click("btnRetryGetData");
            }
            Assert.Contains("#tblMain columns=2", device.Screen());
        }

        [Fact]
        public void CategoryAndSubcategoryTaps_ListAds_NextPageAppends_ReloadStartsOver()
        {
            device.Launch();
            device.Item("tblMain", 0);
            Assert.Contains("#tblSub_Title \"تبلیغات شهری\"", device.Screen());
            // Only subcategories of the tapped main category are listed, so this other title must
            // be absent.
            Assert.DoesNotContain("املاک", device.Screen());
            device.Item("SubCat_ListView", 0);
            // The service returns ads in pages of three, so the first page shows 3; 5 after the
            // next page means its two ads were appended rather than replacing the first three.
            Assert.Equal(3, Count(device.Screen(), "#lblText"));
            device.Click("btnNextPage");
            Assert.Equal(5, Count(device.Screen(), "#lblText"));
            Assert.Contains("#lblText \"فروش خودرو صفر\"", device.Screen());
            // ReFillData is posted to the UI thread and run by Idle; a reload starts again at page
            // one, back to 3 ads.
            device.Top.RunOnUiThread(((BaseActivity)device.Top).ReFillData);
            device.Idle();
            Assert.Equal(3, Count(device.Screen(), "#lblText"));
        }

        [Fact]
        public void FailedCallsInNewScreens_ShowToastAndKeepTheScreen()
        {
            device.Launch();
            Settings.ServiceUrl = DownUrl;
            device.Item("tblMain", 1);
            // The failed load still opens the subcategory screen and leaves it on top, with only a
            // toast.
            Assert.IsType<SubCategories>(device.Top);
            Assert.Equal(LoadError, device.LastToast);
            Settings.ServiceUrl = serviceUrl;
            ((SubCategories)device.Top).ReFillData();
            device.Idle();
            device.Item("SubCat_ListView", 0);
            Settings.ServiceUrl = DownUrl;
            // Cleared first so the next assertion proves the failed next-page call raised a new
            // toast.
            device.LastToast = null;
            device.Click("btnNextPage");
            Assert.Equal(LoadError, device.LastToast);
            // The two ads already shown stay on screen after the failed page load.
            Assert.Equal(2, Count(device.Screen(), "#lblText"));
        }

        [Fact]
        public void Search_FromMainAndSearchScreens_ListsAdsHoldingTheWord()
        {
            device.Launch();
            device.Type("txtSearch_headsearch", "فروش");
            device.Click("btnSearchAndResult_headSearch");
            Assert.IsType<AdvertismentList>(device.Top);
            // Three ads whose text starts with the searched word.
            Assert.Equal(3, Count(device.Screen(), "#lblText \"فروش"));
            // Opens the Search screen directly by class name, which has its own search header.
            device.StartClass("Search");
            Assert.Contains("#btnSearchAndResult_headSearch", device.Screen());
            device.Type("txtSearch_headsearch", "زبان");
            device.Click("btnSearchAndResult_headSearch");
            // Only one ad holds the second word.
            Assert.Equal(1, Count(device.Screen(), "#lblText"));
            Assert.Contains("آموزش زبان انگلیسی", device.Screen());
        }

        [Fact]
        public void HeaderButtons_OpenDialerAndContactUs()
        {
            device.Launch();
            device.Click("btnTel");
            // The dial intent is seen as its action and tel: URI.
            Assert.Contains("android.intent.action.DIAL tel:08100000000", device.Screen());
            device.Back();
            device.Click("btnContactUs_head");
            Assert.IsType<ContactUs>(device.Top);
            Assert.Contains("#txtContactUs \"نشانی", device.Screen());
        }

        [Fact]
        public void OptionsMenu_OpensAboutContactAndMain()
        {
            device.Launch();
            // Exactly three options; each switches the top screen.
            Assert.Equal(3, device.Menu().Count);
            device.Menu("btnAboutUs");
            Assert.Contains("#webView \"درباره ما", device.Screen());
            device.Menu("btnContactUs");
            Assert.IsType<ContactUs>(device.Top);
            device.Menu("btnMainMenu");
            Assert.IsType<Activity1>(device.Top);
        }

        [Fact]
        public void BackOnMain_FirstWarnsSecondEnds_ReturningResetsTheCount()
        {
            device.Launch();
            // The first Back on the main screen only shows a toast.
            device.Back();
            Assert.NotNull(device.LastToast);
            device.Click("btnContactUs_head");
            // Leaving the main screen and coming back resets the count, so the next Back warns
            // again instead of ending.
            device.Back();
            device.LastToast = null;
            device.Back();
            Assert.NotNull(device.LastToast);
            Assert.Single(device.Stack);
            device.Back();
            // A second Back in a row ends the main screen, leaving the stack empty.
            Assert.Empty(device.Stack);
        }

        [Fact]
        public void Test2_GalleryAndDateSelector_SelectShowsMovedDate_CancelChangesNothing()
        {
            device.StartClass("test2");
            // The gallery shows twelve copies of this image.
            Assert.Equal(12, Count(device.Screen(), "image=yesterday_week"));
            var pc = new PersianCalendar();
            var today = DateTime.Today;
            // Opens the date selector, which starts on today in the Persian calendar.
            device.Click("btnOutSide");
            Assert.Contains("#txtDateDay \"" + pc.GetDayOfMonth(today) + "\"", device.Screen());
            device.Click("ibtnYearUp");
            device.Click("ibtnMountDown");
            device.Click("ibtnDayUp");
            device.Click("btnSelectDate");
            // The expected date applies the same steps as the clicks, in the same order: one year
            // up, one month down, one day up.
            var date = pc.AddDays(pc.AddMonths(pc.AddYears(today, 1), -1), 1);
            // Label format is year/month/day padded to four, two and two digits, three spaces,
            // then the DateTime's default text.
            var text = string.Format("{0:0000}/{1:00}/{2:00}   {3}", pc.GetYear(date), pc.GetMonth(date), pc.GetDayOfMonth(date), date);
            Assert.Contains("#button1 \"" + text + "\"", device.Screen());
            // Selecting closes the dialog.
            Assert.Empty(device.Dialogs);
            device.Click("btnOutSide");
            device.Click("ibtnDayDown");
            // Cancel after a change leaves the label as it was and also closes the dialog.
            device.Click("btnCancelDate");
            Assert.Contains("#button1 \"" + text + "\"", device.Screen());
            Assert.Empty(device.Dialogs);

            // A selector wired by hand onto a new dialog, to read the integer its SelectedDate
            // event passes.
            var view = device.Top.LayoutInflater.Inflate(Resource.Layout.DateSelector, null);
            var selector = new DateSelector();
            int pintDate = 0;
            selector.SelectedDate += (formated, pint, selected) => pintDate = pint;
            selector.Initial(view, new AlertDialog.Builder(device.Top).SetView(view).Show());
            device.Click("btnSelectDate");
            // Selecting with no changes reports today as year*10000 + month*100 + day, so month 7
            // day 5 ends in 0705.
            Assert.Equal(pc.GetYear(today) * 10000 + pc.GetMonth(today) * 100 + pc.GetDayOfMonth(today), pintDate);
        }

        [Fact]
        public void PrintAdsGridviewAdapter_LabelsPagesByTheirValue()
        {
            device.StartClass("test2");
            var adapter = new PrintAdsGridviewAdapter(device.Top, new[] { 5, 23 });
            // Page 5 gets a written-out label while page 23 shows its digits.
            Assert.Contains("\"صفحه پنجم\"", adapter.GetView(0, null, null).ToString());
            Assert.Contains("\"صفحه 23\"", adapter.GetView(1, null, null).ToString());
        }

        [Fact]
        public void PrintAdsAdapter_ShowsTheImageReadFromItsUrl_OffTheUiThread()
        {
            device.StartClass("test2");
            // The bytes served as the image; the row must end up showing them as a 2x2 bitmap.
            var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAYAAABytg0kAAAAEUlEQVR4nGP4//8/AwgzwBgAcaAL9QtmZ7cAAAAASUVORK5CYII=");
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:8812/");
            listener.Start();
            // Answers only one request, which is all the single row makes.
            listener.BeginGetContext(r => { var response = listener.EndGetContext(r).Response; response.OutputStream.Write(png, 0, png.Length); response.Close(); }, null);
            var row = new PrintAdsAdapter(device.Top, new[] { "http://localhost:8812/page1.png" }).GetView(0, null, null);
            // GetView returns before the image arrives, so this polls for up to 500 rounds of 10
            // ms, about 5 seconds, running Idle so work posted back to the UI thread takes effect.
            for (int i = 0; i < 500 && !row.ToString().Contains("bitmap"); i++) { Thread.Sleep(10); device.Idle(); }
            listener.Stop();
            Assert.Contains("image=bitmap 2x2", row.ToString());
        }
    }
}
