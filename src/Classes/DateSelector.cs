/*
 * Runs a Persian-calendar date picker inside a dialog. Initial must be called first with the
 * inflated view and its dialog: it stores the view, sets the date to today and wires every button.
 * Each up or down button replaces the shared date with a DateTime moved by one Persian year, month
 * or day and then redisplays its Persian parts. The select button raises SelectedDate with three
 * forms of that date and closes the dialog; cancel only closes it.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Views;
using Android.Widget;

namespace GalviVo.Classes
{
    /// <summary>
    /// Receives the Persian year, month and day as "yyyy/MM/dd" text, as the integer yyyyMMdd of
    /// the same parts, and as the DateTime itself.
    /// </summary>
    public delegate void onSelectedDate(string FormatedDate, int PINTdate, DateTime date);

    /// <summary>
    /// A Persian (Solar Hijri) date picker on the DateSelector layout, shown in a dialog; it opens
    /// on today and raises SelectedDate when the date is chosen.
    /// </summary>
    public class DateSelector
    {
        public event onSelectedDate SelectedDate;
        private readonly PersianCalendar persianCalendar = new PersianCalendar();
        /// <summary>
        /// Kept as a plain DateTime; the Persian fields are read from it through persianCalendar
        /// each time they are shown.
        /// </summary>
        private DateTime date;
        private View view;

        public void Initial(View view, AlertDialog dialog)
        {
            this.view = view;
            date = DateTime.Today;
            // AddMonths and AddYears clamp the day to the target month's length, so 31 Shahrivar
            // (month 6, 31 days) plus one month gives 30 Mehr (month 7, 30 days).
            Wire(Resource.Id.ibtnYearUp, () => persianCalendar.AddYears(date, 1));
            Wire(Resource.Id.ibtnYearDown, () => persianCalendar.AddYears(date, -1));
            Wire(Resource.Id.ibtnMountUp, () => persianCalendar.AddMonths(date, 1));
            Wire(Resource.Id.ibtnMountDown, () => persianCalendar.AddMonths(date, -1));
            Wire(Resource.Id.ibtnDayUp, () => persianCalendar.AddDays(date, 1));
            Wire(Resource.Id.ibtnDayDown, () => persianCalendar.AddDays(date, -1));
            view.FindViewById<Button>(Resource.Id.btnSelectDate).Click += delegate
            {
                int year = persianCalendar.GetYear(date), month = persianCalendar.GetMonth(date), day = persianCalendar.GetDayOfMonth(date);
                if (SelectedDate != null)
                    SelectedDate(string.Format("{0:0000}/{1:00}/{2:00}", year, month, day), year * 10000 + month * 100 + day, date);
                // The dialog closes even when nothing subscribes to SelectedDate.
                dialog.Dismiss();
            };
            view.FindViewById<Button>(Resource.Id.btnCancelDate).Click += delegate { dialog.Dismiss(); };
            ShowDate();
        }

        /// <summary>
        /// move runs at click time against the current date, so repeated clicks add up.
        /// </summary>
        private void Wire(int buttonId, Func<DateTime> move)
        {
            view.FindViewById<ImageButton>(buttonId).Click += delegate
            {
                date = move();
                ShowDate();
            };
        }

        private void ShowDate()
        {
            view.FindViewById<TextView>(Resource.Id.txtDataYear).Text = persianCalendar.GetYear(date).ToString();
            view.FindViewById<TextView>(Resource.Id.txtDateMount).Text = persianCalendar.GetMonth(date).ToString();
            view.FindViewById<TextView>(Resource.Id.txtDateDay).Text = persianCalendar.GetDayOfMonth(date).ToString();
        }
    }
}
