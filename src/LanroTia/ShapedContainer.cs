/*
 * Draws a panel whose outline is a closed path: rounded corners sized by ShapePadding, joined by
 * curves whose midpoints are pulled inward by the two pincushion values. CalculatePaths builds
 * that outline plus a slightly enlarged copy. RefreshRegion runs on resize and on shape changes,
 * recomputes both paths and clips the control to the copy. OnPaintBackground fills the outline
 * with BackColor and strokes an optional border. With VerboseAntiAliase it first paints a snapshot
 * of the parent behind the shape, so pixels outside the outline show the parent.
 */
namespace LanroTia
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;

    public class ShapedContainer : Panel
    {
        #region private members

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShapedContainer
            // 
            this.Name = "ShapedContainer";
            this.Size = new System.Drawing.Size(356, 158);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// isDrawingOnBitmap is true only while Parent.DrawToBitmap runs. That call repaints this
        /// control too, and the flag makes the nested paint return at once.
        /// </summary>
        private Bitmap bmp; private bool isDrawingOnBitmap;
        /// <summary>
        /// Texture brush built from the parent snapshot. It is cached until RefreshRegion clears
        /// it, so the parent is captured once per size or shape change rather than on every paint.
        /// </summary>
        private Brush brush;
        /// <summary>
        /// path is the painted outline; path2 is its enlarged clone, used only for the control
        /// Region.
        /// </summary>
        private GraphicsPath path;
        private GraphicsPath path2;

        private bool verboseAntiAliase;
        private Color backColor;
        private float verticalPincushion;
        private float horizontalPincushion;
        private float borderWidth;
        private Color borderColor = Color.Black;
        private Padding shapePadding = new Padding(0);

        #endregion

        #region construct & init.

        public ShapedContainer()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            // base.BackColor stays Transparent so the area around the outline shows the parent.
            // The hiding BackColor property below keeps the fill colour separately.
            base.BackColor = Color.Transparent;
            this.Resize += new EventHandler(ShapedContainer_Resize);
            this.BackColorChanged += new EventHandler(ShapedContainer_BackColorChanged);
        }

        #endregion

        #region properties

        [DefaultValue(typeof(Color), "Black")]
        public Color BorderColor { get { return this.borderColor; } set { this.borderColor = value; this.Invalidate(); } }

        [DefaultValue(0f)]
        public float BorderWidth { get { return this.borderWidth; } set { this.borderWidth = value; this.Invalidate(); } }

        new public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; this.OnBackColorChanged(EventArgs.Empty); }
        }

        /// <summary>
        /// Determines that is it necessary to create 2 backbitmap (for screen resolution) or not.
        /// </summary>
        [DefaultValue(false)]
        public bool VerboseAntiAliase
        {
            get { return this.verboseAntiAliase; }
            set
            {
                this.verboseAntiAliase = value;
                // The snapshot bitmap is screen-sized and allocated once. Turning the option off
                // disposes it.
                if (value && (this.bmp == null))
                    this.bmp = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                if ((!value) && (this.bmp != null))
                {
                    this.bmp.Dispose();
                    this.bmp = null;
                }
            }
        }

        /// <summary>
        /// Equal values return early, so setting the same number again skips rebuilding the paths
        /// and the region.
        /// </summary>
        [DefaultValue(0)]
        public float HorizontalPincushion
        {
            get { return this.horizontalPincushion; }
            set
            {
                if (this.horizontalPincushion == value)
                    return;
                this.horizontalPincushion = value;
                this.RefreshRegion();
                this.Invalidate();
            }
        }

        [DefaultValue(0)]
        public float VerticalPincushion
        {
            get { return this.verticalPincushion; }
            set
            {
                if (this.verticalPincushion == value)
                    return;
                this.verticalPincushion = value;
                this.RefreshRegion();
                this.Invalidate();
            }
        }

        [DefaultValue(typeof(Padding), "0;0;0;0")]
        public Padding ShapePadding
        {
            get { return this.shapePadding; }
            set
            {
                if (this.shapePadding.Equals(value))
                    return;
                this.shapePadding = value;
                this.ShapePaddingChanged();
            }
        }

        /// <summary>
        /// Returns a new Region on every call, built from the unenlarged outline, and the caller
        /// owns it. The paths are computed lazily if no paint or resize has happened yet.
        /// </summary>
        public Region ShapeRegion
        {
            get
            {
                if (this.path == null)
                    this.CalculatePaths();
                return new Region(this.path);
            }
        }

        #endregion

        #region private methods

        private void ShapePaddingChanged()
        {
            this.RefreshRegion();
            this.Invalidate();
        }

        private void CalculatePaths()
        {

            this.SetStyle(
                 ControlStyles.UserPaint |
                 ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);

            // path and path2 are always created together, so a non-null path means path2 is set
            // too.
            if (path != null)
            {
                path.Dispose();
                path2.Dispose();
            }
            path = new GraphicsPath();

            int paddingLeft = this.shapePadding.Left;
            int paddingRight = this.shapePadding.Right;
            int paddingBottom = this.shapePadding.Bottom;
            int paddingTop = this.shapePadding.Top;


            // The shape is sized to the control minus its Margin and later shifted by Margin.Left
            // and Margin.Top. A 200x100 control with Margin 3 on every side gives width 194 and
            // height 94, placed at (3,3).
            float height = this.Height - Margin.Vertical;

            float width = this.Width - Margin.Horizontal;


            // Create an arc for the upper left corner and 
            // and add it to the path.
            RectangleF upperLeft = new RectangleF(0, 0, 2 * paddingLeft, 2 * paddingTop);
            // Each corner arc sits in a box twice the adjacent paddings, so padding 10 gives a
            // 20x20 box and a radius of 10. The edge curves start and end where those arcs end.
            RectangleF upperRight = new RectangleF(width - 2 * paddingRight, 0, 2 * paddingRight, 2 * paddingTop);


            RectangleF bottomLeft = new RectangleF(0, height - 2 * paddingBottom, 2 * paddingLeft, 2 * paddingBottom);
            RectangleF bottomRight = new RectangleF(width - 2 * paddingRight, height - 2 * paddingBottom, 2 * paddingRight, 2 * paddingBottom);

            // The middle point is offset inward by the pincushion. With width 194 and
            // VerticalPincushion 8, the top edge bends through (97, 8) and the bottom edge through
            // (97, height - 8); a negative value bows the edge outward.
            PointF[] upCurve = new PointF[] {
                                   new PointF(paddingLeft,0),
                                   new PointF(width /2, verticalPincushion),
                                   new PointF(width-paddingRight,0)
                                   };


            PointF[] rightCurve = new PointF[] {
                                   new PointF(width , paddingTop),
                                   new PointF(width-horizontalPincushion, height /2),
                                   new PointF(width, height - paddingBottom)
                                   };

            PointF[] downCurve = new PointF[] {
                                   new PointF(width -paddingRight, height),
                                   new PointF(width/2, height - verticalPincushion),
                                  new PointF(paddingLeft, height)
                                   };

            PointF[] leftCurve = new PointF[] {
                                  new PointF(0,height - paddingBottom),
                                  new PointF(horizontalPincushion, height/2 ),
                               new PointF(0, paddingTop) 
                                   };

            // A zero padding gives an empty arc box, so the arc is skipped and the neighbouring
            // curves meet at a sharp corner.
            if (upperLeft.Width != 0 && upperLeft.Height != 0)
                path.AddArc(upperLeft, 180, 90);
            path.AddCurve(upCurve);
            if (upperRight.Width != 0 && upperRight.Height != 0)
                path.AddArc(upperRight, -90, 90);
            path.AddCurve(rightCurve);
            if (bottomRight.Width != 0 && bottomRight.Height != 0)
                path.AddArc(bottomRight, 0, 90);
            path.AddCurve(downCurve);
            if (bottomLeft.Width != 0 && bottomLeft.Height != 0)
                path.AddArc(bottomLeft, 90, 90);
            path.AddCurve(leftCurve);

            // Close the path.
            path.CloseFigure();

            Matrix m = new Matrix();
            m.Translate(this.Margin.Left, this.Margin.Top);


            path.Transform(m);
            path2 = (GraphicsPath)path.Clone();

            // نخواستم روی مسیر اصلی ترنسفورم انجام بدم
            // چون همون مسیر به فرم پدر میچسبه دی تا مجبور به انجام تغییر شکل روی هر یک از مسیرها باشم
            m.Reset();
            // Scales about (width/2, height/2) so each span grows by 2 pixels: with width 194 the
            // factor is 196/194, turning a 194 span into 196. The region built from this copy
            // reaches about one pixel beyond the painted outline, while path itself stays unscaled
            // for painting.
            m.Translate(-width / 2, -height / 2);
            m.Scale((width + 2) / width, (height + 2) / height, MatrixOrder.Append);
            m.Translate(width / 2, height / 2, MatrixOrder.Append);
            path2.Transform(m);
            m.Dispose();

        }
        /// <summary>
        /// Dropping the brush forces a new parent snapshot on the next paint. The new Region is
        /// assigned before the old one is disposed.
        /// </summary>
        private void RefreshRegion()
        {
            if (this.brush != null)
                this.brush.Dispose();
            this.brush = null;
            CalculatePaths();
            Region oldRegion = this.Region;
            this.Region = new Region(path2);
            if (oldRegion != null)
                oldRegion.Dispose();
        }

        #endregion

        #region events

        private void ShapedContainer_Resize(object sender, EventArgs e)
        {
            this.RefreshRegion();
        }

        private void ShapedContainer_BackColorChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        #endregion

        #region paint

        protected override void OnPaintBackground(PaintEventArgs e)
        {

            // On a first paint with no earlier resize or shape change, the paths and the region
            // are built here.
            if (this.path == null)
            {
                this.CalculatePaths();
                if (this.verboseAntiAliase)
                    this.bmp = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                this.Region = new Region(path2);
            }

            if (this.isDrawingOnBitmap)
                return;

            if (this.DesignMode && this.path2 == null)
                this.CalculatePaths();


            // The snapshot background is used only at run time, with a parent and the option on.
            // Otherwise the base panel background is painted.
            if (!this.DesignMode && this.Parent != null && this.verboseAntiAliase)
            {
                if (this.brush == null)
                {
                    /* 
                     * these 2 lines compensate for the parent's form border.
                     * you can assign '0' instead;
                     * in this case you will have overBorder but fastPaint.
                     */
                    int left_border = (this.Parent.Width - this.Parent.ClientRectangle.Width) / 2;

                    // left_border assumes equal side borders: a parent 816 wide with an 800 client
                    // gives 8. top_border takes the whole height difference minus one side border,
                    // so 639 minus 600 minus 8 gives 31.
                    int top_border = this.Parent.Height - this.Parent.ClientRectangle.Height - left_border;

                    this.isDrawingOnBitmap = true;
                    // Captures the parent from its origin down to this control's bottom-right
                    // corner, plus 2 pixels and the border offsets.
                    Rectangle rect = new Rectangle(0, 0, this.Bounds.Right + 2 + left_border, this.Bounds.Bottom + 2 + top_border);
                    this.Parent.DrawToBitmap(bmp, rect);
                    this.isDrawingOnBitmap = false;

                    TextureBrush br = new TextureBrush(bmp);
                    // Shifts the texture so the snapshot pixel under this control's top-left
                    // corner lands at client (0,0).
                    br.TranslateTransform(-this.Left - left_border, -this.Top - top_border);
                    this.brush = br;
                }
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
            else
                base.OnPaintBackground(e);



            // The fill uses HighQuality smoothing only when no border is drawn. With a border the
            // fill is drawn without smoothing and only the border stroke is antialiased.
            if (this.borderWidth <= 0)
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            else
            {
                // کمی طراوت به طراحی میبخشه
                e.Graphics.SmoothingMode = SmoothingMode.None;

            }

            // A Color.Empty BackColor, the field's default, makes the fill use the parent's
            // BackColor.
            using (SolidBrush fill = new SolidBrush(this.BackColor == Color.Empty ? this.Parent.BackColor : this.BackColor))
                e.Graphics.FillPath(fill, path);


            // A BorderWidth of zero or less draws no border. Border changes only invalidate and
            // never rebuild the region.
            if (this.borderWidth > 0)
            {

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                using (SolidBrush border = new SolidBrush(this.borderColor))
                using (Pen p = new Pen(border))
                {
                    p.Alignment = PenAlignment.Outset; p.Width = this.borderWidth;
                    e.Graphics.DrawPath(p, path);
                }
            }

        }

        #endregion
    }
}
