// Stand-in for a control of the maker's MSAudio library, which can't be had: written from its callers in LanroTia.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MSAudio.Controls
{
    /// <summary>
    /// A bar from MinValue to MaxValue, with the part up to Value played, and in and out marks. A
    /// click asks for the value under the pointer through ValueChangeRequested.
    /// </summary>
    public class ColorProgressBar : Control
    {
        private uint minValue;
        private uint maxValue = 100;
        private uint value;
        private uint? markIn;
        private uint? markOut;

        public ColorProgressBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public event EventHandler<ValueChangeRequestedEventArgs> ValueChangeRequested;

        public Color ElapsedColor { get; set; }
        public Color RemainingColor { get; set; }
        public Color OutOfMarkPlayedColor { get; set; }
        public Color OutOfMarkNotPlayedColor { get; set; }
        public int BorderWidth { get; set; }
        /// <summary>
        /// The space left free at each end of the bar.
        /// </summary>
        public int XOffset { get; set; }
        /// <summary>
        /// The part of the height left free above and below the bar.
        /// </summary>
        public float YOffsetFactor { get; set; }
        public bool AllowUserClick { get; set; }
        public bool UserClickGeneratesRequest { get; set; }

        public uint MinValue
        {
            get { return minValue; }
            set { minValue = value; Invalidate(); }
        }

        public uint MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; Invalidate(); }
        }

        public uint Value
        {
            get { return this.value; }
            set { this.value = value; Invalidate(); }
        }

        public void SetMarkPos(uint position, MarkType markType)
        {
            if (markType == MarkType.In)
                markIn = position;
            else
                markOut = position;
            Invalidate();
        }

        public void ResetMarks()
        {
            markIn = markOut = null;
            Invalidate();
        }

        private RectangleF Bar
        {
            get
            {
                float top = Height * YOffsetFactor + BorderWidth;
                return RectangleF.FromLTRB(XOffset + BorderWidth, top, Width - XOffset - BorderWidth, Height - top);
            }
        }

        private float ToX(uint position)
        {
            RectangleF bar = Bar;
            double part = (Math.Min(Math.Max(position, minValue), maxValue) - (double)minValue) / Math.Max(1, maxValue - minValue);
            return bar.Left + (float)(part * bar.Width);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!AllowUserClick || !UserClickGeneratesRequest || ValueChangeRequested == null)
                return;
            RectangleF bar = Bar;
            double part = Math.Min(Math.Max((e.X - bar.Left) / bar.Width, 0), 1);
            ValueChangeRequested(this, new ValueChangeRequestedEventArgs((uint)(minValue + part * (maxValue - minValue))));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RectangleF bar = Bar;
            float valueX = ToX(value);
            float inX = markIn.HasValue ? ToX(markIn.Value) : bar.Left;
            float outX = markOut.HasValue ? ToX(markOut.Value) : bar.Right;
            Fill(e.Graphics, ElapsedColor, bar.Left, valueX);
            Fill(e.Graphics, RemainingColor, valueX, bar.Right);
            FillOutOfMark(e.Graphics, bar.Left, inX, valueX);
            FillOutOfMark(e.Graphics, outX, bar.Right, valueX);
            using (Pen pen = new Pen(ForeColor, 2))
            {
                if (markIn.HasValue)
                    e.Graphics.DrawLine(pen, inX, 0, inX, Height);
                if (markOut.HasValue)
                    e.Graphics.DrawLine(pen, outX, 0, outX, Height);
            }
            if (BorderWidth > 0)
                using (Pen pen = new Pen(ForeColor, BorderWidth))
                    e.Graphics.DrawRectangle(pen, bar.X - BorderWidth / 2F, bar.Y - BorderWidth / 2F, bar.Width + BorderWidth, bar.Height + BorderWidth);
        }

        /// <summary>
        /// Fills the part of a span outside the marks, played up to valueX.
        /// </summary>
        private void FillOutOfMark(Graphics graphics, float left, float right, float valueX)
        {
            Fill(graphics, OutOfMarkPlayedColor, left, Math.Min(right, valueX));
            Fill(graphics, OutOfMarkNotPlayedColor, Math.Max(left, valueX), right);
        }

        private void Fill(Graphics graphics, Color color, float left, float right)
        {
            if (right <= left)
                return;
            using (SolidBrush brush = new SolidBrush(color))
                graphics.FillRectangle(brush, left, Bar.Top, right - left, Bar.Height);
        }
    }
}
