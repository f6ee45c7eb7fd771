/*
 * Checks SVGDataPathConvertor.CreatePath, which turns SVG path data into a GraphicsPath. It covers
 * absolute and relative move, line, horizontal, vertical, cubic and close commands, and numbers
 * parsed with a decimal point in any culture and with tight separators. It also covers the
 * exceptions for wrong argument counts and unsupported curves.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Threading;
using Xunit;

namespace ZenvoLix.Tests
{
    public class SVGDataPathConvertorTests
    {
        private const byte Start = (byte)PathPointType.Start, Line = (byte)PathPointType.Line, Bezier = (byte)PathPointType.Bezier;

        private static PointF[] Points(string data)
        {
            // An empty path yields an empty array directly instead of reading PathPoints.
            using (GraphicsPath path = SVGDataPathConvertor.CreatePath(data))
                return path.PointCount == 0 ? new PointF[0] : path.PathPoints;
        }

        [Fact]
        public void CommandsBecomeFiguresOfLinesAndBeziers()
        {
            // Traced: L repeats for each pair, H30 keeps y, and V10 keeps x. Z flags the Bezier's
            // last point with CloseSubpath. m5 5 after Z starts from the figure start (0,0),
            // giving (5,5). The relative c then adds (1,0), (1,1) and (0,1) to (7,7).
            using (GraphicsPath path = SVGDataPathConvertor.CreatePath("M0,0 L10 0 20 0 H30 V10 C30 20 20 20 20 10 Z m5 5 l1 1 h1 v1 c1 0 1 1 0 1 z"))
            {
                Assert.Equal(new[]
                {
                    new PointF(0, 0), new PointF(10, 0), new PointF(20, 0), new PointF(30, 0), new PointF(30, 10),
                    new PointF(30, 20), new PointF(20, 20), new PointF(20, 10),
                    new PointF(5, 5), new PointF(6, 6), new PointF(7, 6), new PointF(7, 7),
                    new PointF(8, 7), new PointF(8, 8), new PointF(7, 8)
                }, path.PathPoints);
                Assert.Equal(new byte[]
                {
                    Start, Line, Line, Line, Line, Bezier, Bezier, (byte)(Bezier | (byte)PathPointType.CloseSubpath),
                    Start, Line, Line, Line, Bezier, Bezier, (byte)(Bezier | (byte)PathPointType.CloseSubpath)
                }, path.PathTypes);
            }
        }

        [Theory]
        [InlineData("de-DE")]
        [InlineData("fa-IR")]
        public void NumbersUseAPointWhateverTheCulture(string culture)
        {
            CultureInfo current = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                // In de-DE a comma is the decimal separator, yet 1.5 must still parse as one and a
                // half.
                Assert.Equal(new[] { new PointF(1.5F, 2), new PointF(3, 4) }, Points("M1.5 2 L3 4"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = current;
            }
        }

        [Fact]
        public void MinusSecondPointsAndLineFeedsSeparateNumbersAndEmptyDataIsAnEmptyPath()
        {
            Assert.Equal(new[] { new PointF(0, 0), new PointF(10, -5), new PointF(-1, -2) }, Points("M0 0L10-5-1-2"));
            Assert.Equal(new[] { new PointF(1, 2), new PointF(10, 20) }, Points("M1\n2\nL10\n20"));
            // A second decimal point starts a new number, so .5.5 is 0.5 and 0.5, and 1e2 is read
            // as 100.
            Assert.Equal(new[] { new PointF(0.5F, 0.5F), new PointF(1.5F, 0.5F), new PointF(100, 0.5F) }, Points("M.5.5L1.5.5 1e2.5"));
            Assert.Empty(Points(""));
        }

        [Fact]
        public void RelativeMovesAndClosesKeepTheFigureStart()
        {
            Assert.Equal(new[] { new PointF(10, 10), new PointF(20, 20), new PointF(25, 25), new PointF(26, 26) }, Points("M10 10 L20 20 m5 5 l1 1"));
            // m5 5 is taken from the current point (20,20), not from the figure start. After z,
            // the next l begins a figure at the start (0,0) and ends at (5,5).
            Assert.Equal(new[] { new PointF(0, 0), new PointF(10, 0), new PointF(10, 10), new PointF(0, 0), new PointF(5, 5) }, Points("M0 0 L10 0 L10 10 z l5 5"));
        }

        /// <summary>
        /// An odd number of line coordinates, numbers after Z, and a command with no numbers all
        /// throw InvalidPathDataException.
        /// </summary>
        [Theory]
        [InlineData("M0 0 L1 2 3")]
        [InlineData("M0 0 L1 1 Z 4 5")]
        [InlineData("M0 0 L")]
        public void WrongNumberCountsAreInvalid(string data)
        {
            Assert.Throws<InvalidPathDataException>(() => SVGDataPathConvertor.CreatePath(data));
        }

        [Fact]
        public void CurvesBeyondCubicAreNotSupported()
        {
            Assert.Throws<NotSupportedException>(() => SVGDataPathConvertor.CreatePath("M0 0 Q1 1 2 2"));
        }
    }
}
