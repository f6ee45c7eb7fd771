// Stand-in for the maker's GSD PersianDatePicker, which can't be had: written from its caller,
// LanroTia.DatePicker.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GSD.Windows.Controls
{
    /// <summary>
    /// Shows Value as a Persian calendar date (yyyy/MM/dd) and takes a date typed in that form
    /// back into Value, keeping its time of day.
    /// </summary>
    public class PersianDatePicker : TextBox
    {
        private static readonly PersianCalendar calendar = new PersianCalendar();
        private DateTime value;

        public PersianDatePicker()
        {
            Value = DateTime.Now;
        }

        public DateTime Value
        {
            get { return this.value; }
            set
            {
                Text = string.Format("{0:0000}/{1:00}/{2:00}", calendar.GetYear(value), calendar.GetMonth(value), calendar.GetDayOfMonth(value));
                // After the text, so the date set stands as it is, not as read back from its text.
                this.value = value;
            }
        }

        public Font CalendarFont
        {
            get { return Font; }
            set { Font = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            string[] parts = Text.Split('/');
            int year, month, day;
            if (parts.Length != 3 || !int.TryParse(parts[0], out year) || !int.TryParse(parts[1], out month) || !int.TryParse(parts[2], out day))
                return;
            try
            {
                this.value = calendar.ToDateTime(year, month, day, 0, 0, 0, 0).Add(value.TimeOfDay);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Not a date of the Persian calendar: Value stays.
            }
        }
    }
}
