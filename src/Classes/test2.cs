/*
 * Fills a Gallery with twelve integers through PrintAdsGallaryAdapter. Each click on btnOutSide
 * inflates the DateSelector layout into an AlertDialog and passes the view and the shown dialog to
 * one shared DateSelector. That selector's SelectedDate event, subscribed once in OnCreate, writes
 * the chosen date onto button1.
 */
using System;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Nfc;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using GalviVo.Classes;
namespace GalviVo.Classes
{
    [Activity(Label = "test2")]
    class test2 : Activity
    {
        /// <summary>
        /// One instance per activity, so every dialog opened by b_Click reuses it and the single
        /// handler attached in OnCreate.
        /// </summary>
        DateSelector dateSelector = new DateSelector();
        View view;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.test2);

            int[] ints = { 1,2,3,4,5,6,7,8,9,10,11,12 };

            var gallery = FindViewById<Gallery>(Resource.Id.gallery1);
            var adapter = new PrintAdsGallaryAdapter(this,ints);
            gallery.Adapter = adapter;

            dateSelector.SelectedDate += new onSelectedDate(dateSelector_SelectedDate);

            Button b = FindViewById<Button>(Resource.Id.btnOutSide);
            b.Click += new EventHandler(b_Click);
        }
        void dateSelector_SelectedDate(string FormatedDate, int PINTdate, DateTime date)
        {
            Button btn = FindViewById<Button>(Resource.Id.button1);
            // Text is FormatedDate, three spaces, then date.ToString() in the current culture's
            // format; PINTdate is not used here.
            btn.Text = FormatedDate + "   " + date.ToString();
        }
        void b_Click(object sender, EventArgs e)
        {
            LayoutInflater li = (LayoutInflater)this.GetSystemService(Context.LayoutInflaterService);

            // Inflated with no parent; the dialog becomes its host through SetView.
            View views = li.Inflate(Resource.Layout.DateSelector, null);

            AlertDialog.Builder ab = new AlertDialog.Builder(this);
            ab.SetView(views);
            ab.Create();
            // Show() displays the dialog and returns it, so Initial receives both the inflated
            // view and the live dialog.
            dateSelector.Initial(views, ab.Show());
        }
        
        void b_Touch(object sender, View.TouchEventArgs e)
        {
            
        } 
        public override bool OnTouchEvent(MotionEvent e)
        {
            return base.OnTouchEvent(e);
        }
       
 
    }
}
