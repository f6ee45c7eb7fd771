/*
 * Checks that the date picker shows a single inner control, either a PersianDatePicker or a stock
 * DateTimePicker. CultureMode chooses which one, and for a new picker the calendar of the thread's
 * UI culture decides. Switching the mode swaps that one child, and the Value, time of day
 * included, survives each swap.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GSD.Windows.Controls;
using Xunit;

namespace LanroTia.Tests
{
    public class DatePickerTests
    {
        /// <summary>
        /// A UI culture whose calendar is the Persian one, which no stock culture on Mono has.
        /// </summary>
        private class PersianUICulture : CultureInfo
        {
            public PersianUICulture() : base("fa-IR") { }

            public override Calendar Calendar
            {
                get { return new PersianCalendar(); }
            }
        }

        [Fact]
        public void SwitchesCalendarsKeepingTheDate()
        {
            DatePicker picker = new DatePicker();
            using (Ui.Show(picker))
            {
                // The 10:30 time matters because the Persian text shows only the date. The later
                // equality checks therefore prove that the time of day survives the round trip
                // through both controls.
                DateTime date = new DateTime(2026, 12, 13, 10, 30, 0);
                picker.CultureMode = DatePicker.DatePickerCulture.Persian;
                picker.Value = date;
                Assert.Equal("1405/09/22", Assert.IsType<PersianDatePicker>(Assert.Single(picker.Controls)).Text);

                picker.CultureMode = DatePicker.DatePickerCulture.Other;
                Assert.Equal(date, Assert.IsType<DateTimePicker>(Assert.Single(picker.Controls)).Value);
                Assert.Equal(date, picker.Value);

                picker.CultureMode = DatePicker.DatePickerCulture.Persian;
                Assert.Equal(date, picker.Value);
            }
        }

        [Fact]
        public void AutoChoosesByTheUICulturesCalendar()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new PersianUICulture();
                Assert.IsType<PersianDatePicker>(Assert.Single(new DatePicker().Controls));
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                Assert.IsType<DateTimePicker>(Assert.Single(new DatePicker().Controls));
            }
            finally
            {
                // Restored in finally so that a failed assertion cannot leave the Persian culture
                // on the thread for later tests.
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
