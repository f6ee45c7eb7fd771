// Stand-in for a control of the maker's MSAudio library, which can't be had: written from its callers in LanroTia.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MSAudio.Controls
{
    /// <summary>
    /// A level meter. While enabled it polls its source and shows the level in dB, from Range at
    /// the bottom to 0 at the top, the part above CriticalRange in red; disabled, it shows none.
    /// </summary>
    public class Meter : Control
    {
        private readonly Timer timer = new Timer();
        private LevelSource source;
        private float level;

        public Meter()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Range = -48;
            CriticalRange = -18;
            timer.Interval = 50;
            timer.Tick += new EventHandler(timer_Tick);
        }

        public int Range { get; set; }
        public int CriticalRange { get; set; }
        public float Acceleration { get; set; }
        public Color PickDelayColor { get; set; }
        public int ScaleNumberPositionOffset { get; set; }
        public int TickCount { get; set; }
        public bool TickOnLeft { get; set; }

        public void Initialize(LevelSource source)
        {
            this.source = source;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            timer.Enabled = Enabled;
            level = 0;
            Invalidate();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            level = source == null ? 0 : source.Level;
            Invalidate();
        }

        /// <summary>
        /// The height of a level in dB on the scale from Range to 0.
        /// </summary>
        private float ToHeight(double decibels)
        {
            return (float)(Math.Min(Math.Max(1 - decibels / Range, 0), 1) * Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Enabled || level <= 0)
                return;
            float height = ToHeight(20 * Math.Log10(level));
            float critical = ToHeight(CriticalRange);
            e.Graphics.FillRectangle(Brushes.LimeGreen, 0, Height - height, Width, height);
            if (height > critical)
                e.Graphics.FillRectangle(Brushes.Red, 0, Height - height, Width, height - critical);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
