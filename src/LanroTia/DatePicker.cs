/*
 * Hosts either a Persian date picker or a standard DateTimePicker, docked to fill this control,
 * and exposes one Value that forwards to whichever child exists. Setting CultureMode tears down
 * the current child, builds the other kind and copies the date across. The constructor does this
 * once, so a child is present from then on.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using GSD.Windows.Controls;

using System.Globalization;

#endregion

namespace LanroTia
{
    public partial class DatePicker : UserControl
    {
        PersianDatePicker pdp;
        DateTimePicker dp;

        /// <summary>
        /// Stored before the switch, so the getter reports Auto rather than the resolved Persian or
        /// Gregorian choice.
        /// </summary>
        DatePickerCulture cultureMode;

        public DatePicker()
        {
            InitializeComponent();
            CultureMode = DatePickerCulture.Auto;
        }

        [DefaultValue(typeof(DatePickerCulture), "Auto")]
        public DatePickerCulture CultureMode
        {
            get { return this.cultureMode; }
            set
            {
                cultureMode = value;
                // Read before switching, because each switch disposes the old child. On the first
                // call from the constructor neither child exists yet, so the new picker starts at
                // DateTime.Now.
                DateTime vl = pdp == null && dp == null ? DateTime.Now : this.Value;
                switch (value)
                {
                    case DatePickerCulture.Auto:
                        // Auto is resolved against the current thread's UI culture at the moment
                        // the mode is set. A later culture change does not switch the picker
                        // again.
                        if (Thread.CurrentThread.CurrentUICulture.Calendar is PersianCalendar)
                        {
                            this.SwitchToPersian(); this.pdp.Value = vl;
                        }
                        else
                        {
                            this.SwitchToGregorian(); this.dp.Value = vl;
                        }
                        break;
                    case DatePickerCulture.Persian: this.SwitchToPersian(); this.pdp.Value = vl; break;
                    case DatePickerCulture.Other: this.SwitchToGregorian(); this.dp.Value = vl; break;
                }

            }
        }

         private void SwitchToPersian()
         {
             // Every switch replaces the child with a new picker, even when the mode is unchanged,
             // and disposes the old one.
             Controls.Clear();
             if (pdp != null) pdp.Dispose();
             if (dp != null) dp.Dispose();

             pdp = new PersianDatePicker();
             dp = null;
             pdp.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
             pdp.Dock = DockStyle.Fill;
             this.Controls.Add(pdp);
         }

         private void SwitchToGregorian()
         {
             Controls.Clear();
             if (pdp != null) pdp.Dispose();
             if (dp != null) dp.Dispose();
             dp = new DateTimePicker();
             pdp = null;
             dp.Dock = DockStyle.Fill;
             Controls.Add(dp);
         }

        public DateTime Value
        {
            get
            {
                // Relies on exactly one child being non-null; each switch method nulls the picker
                // it discards.
                return this.pdp != null ? this.pdp.Value : this.dp.Value;
            }
            set
            {
                if (dp != null)
                    dp.Value = value;
                else pdp.Value = value;
            }
        }


        public enum DatePickerCulture
        {
            Auto,
            Persian,
            Other
        }

    }
}
