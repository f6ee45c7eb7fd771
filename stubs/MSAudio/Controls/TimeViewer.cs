// Stand-in for a control of the maker's MSAudio library, which can't be had: written from its callers in LanroTia.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MSAudio.Controls
{
    /// <summary>
    /// Shows Duration as text in TimeFormat; with AutoSize it fits its text.
    /// </summary>
    public class TimeViewer : Control
    {
        private TimeSpan duration;
        private TimeFormats timeFormat;
        private RoundingMode roundingMode;
        private int digitHeight;

        public TimeViewer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Text = Format();
        }

        public int OffSegmentAlpha { get; set; }

        public TimeSpan Duration
        {
            get { return duration; }
            set { duration = value; Text = Format(); }
        }

        public TimeFormats TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; Text = Format(); }
        }

        public RoundingMode RoundingMode
        {
            get { return roundingMode; }
            set { roundingMode = value; Text = Format(); }
        }

        /// <summary>
        /// The text height in pixels.
        /// </summary>
        public int DigitHeight
        {
            get { return digitHeight; }
            set { digitHeight = value; Font = new Font(Font.FontFamily, value, GraphicsUnit.Pixel); }
        }

        public AutoSizeMode AutoSizeMode
        {
            get { return GetAutoSizeMode(); }
            set { SetAutoSizeMode(value); }
        }

        private string Format()
        {
            double seconds = roundingMode == RoundingMode.ToGreaterRoundTime ? Math.Ceiling(duration.TotalSeconds) : Math.Floor(duration.TotalSeconds);
            TimeSpan time = TimeSpan.FromSeconds(seconds);
            return Math.Floor(time.TotalMinutes).ToString().PadLeft(3, '0') + ":" + time.Seconds.ToString().PadLeft(2, '0');
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return TextRenderer.MeasureText(Text, Font);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Fit();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Fit();
        }

        private void Fit()
        {
            if (AutoSize)
                Size = GetPreferredSize(Size.Empty);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
        }
    }
}
