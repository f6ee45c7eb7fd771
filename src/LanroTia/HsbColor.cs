/*
 * Holds a colour both as a System.Drawing.Color and as hue, saturation and brightness, so callers
 * can build it from either form and convert it back to Color implicitly. The FromArgb overloads
 * derive H, S and B from the RGB channels through RGBtoHSB, while the FromAhsb overloads derive
 * the Color through HSBtoRGB. H is in degrees; S and B are stored as percentages (0 to 100) but
 * the two converters work in fractions (0 to 1), so each factory scales by 100 on the way in or
 * out.
 */
using System;
using System.Drawing;

namespace LanroTia
{
    [Serializable]
    public struct HsbColor
    {
        /// <summary>
        /// The stored ARGB value, which the implicit conversion returns as-is rather than
        /// recomputing it from H, S and B.
        /// </summary>
        public Color RgbColor { get; private set; }
        public double H { get; private set; }
        public double S { get; private set; }
        public double B { get; private set; }
        /// <summary>
        /// Alpha is kept only inside RgbColor; the HSB fields carry no alpha.
        /// </summary>
        public byte A { get { return RgbColor.A; } }

        /// <summary>
        /// Hue comes from whichever channel is largest, giving 0 to under 360. For example, RGB
        /// 255,128,0 yields h = 60 * 0.502 = 30.1, s = 1 and b = 1.
        /// </summary>
        static void RGBtoHSB(Color color, out double h, out double s, out double b)
        {
            h = 0;

            var r = color.R / 255.0;
            var g = color.G / 255.0;
            var b2 = color.B / 255.0;

            double max = Math.Max(r, Math.Max(g, b2));
            double min = Math.Min(r, Math.Min(g, b2));

            // A gray (all channels equal) always lands here, because max equals r and g equals b2,
            // and gets hue 0 instead of dividing by zero.
            if (max == r && g >= b2)
            {
                if (max - min == 0)
                {
                    h = 0;
                }
                else
                {
                    h = 60 * (g - b2) / (max - min);
                }
            }
            else if (max == r && g < b2)
            {
                // When red is largest but blue exceeds green the raw hue is negative, so 360 is
                // added; for example, 255,0,128 gives -30 + 360 = 330.
                h = (60 * (g - b2) / (max - min)) + 360;
            }
            else if (max == g)
            {
                h = (60 * (b2 - r) / (max - min)) + 120;
            }
            else if (max == b2)
            {
                h = (60 * (r - g) / (max - min)) + 240;
            }


            // Black has max 0, so saturation is set to 0 rather than dividing by zero.
            if (max == 0)
            {
                s = 0;
            }
            else
            {
                s = 1 - (min / max);
            }

            b = max;
        }

        static Color HSBtoRGB(double h, double s, double b, int alpha)
        {
            double r = 0.0, g = 0.0, b2 = 0.0;

            if (s == 0)
            {
                r = g = b2 = b;
            }
            else
            {

                // the color wheel has six sections
                // the fraction part of h is used to generate a new number between 0 and 1
                // after that the new number is used to vary the sections 
                double sectionPosition = h % 360 / 60;
                // h is in degrees; for example h = 90 gives section 1 with fraction 0.5, and 360 is 0.
                int sectionNumber = (int)Math.Floor(sectionPosition);
                double fraction = sectionPosition - sectionNumber;

                // With h = 90, s = 1 and b = 1, section 1 has fraction 0.5, so p = 0 and q = 0.5,
                // giving RGB 128,255,0.
                double p = b * (1.0 - s);
                double q = b * (1.0 - s * fraction);
                double t = b * (1.0 - s * (1.0 - fraction));

                switch (sectionNumber)
                {
                    case 0:
                        r = b;
                        g = t;
                        b2 = p;
                        break;
                    case 1:
                        r = q;
                        g = b;
                        b2 = p;
                        break;
                    case 2:
                        r = p;
                        g = b;
                        b2 = t;
                        break;
                    case 3:
                        r = p;
                        g = q;
                        b2 = b;
                        break;
                    case 4:
                        r = t;
                        g = p;
                        b2 = b;
                        break;
                    case 5:
                        r = b;
                        g = p;
                        b2 = q;
                        break;
                }
            }

            // Channels are rounded, so a colour converted to HSB and back is unchanged. Color.FromArgb
            // throws if a channel leaves 0..255, so s and b must stay within 0..1.
            return Color.FromArgb(alpha, (int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b2 * 255));
        }

        public static HsbColor FromArgb(int red, int green, int blue)
        {
            return FromArgb(Color.FromArgb(red, green, blue), 255);
        }
        public static HsbColor FromArgb(int alpha, int red, int green, int blue)
        {
            return FromArgb(Color.FromArgb(red, green, blue), alpha);
        }

        public static HsbColor FromArgb(Color baseRgbColor)
        {
            return FromArgb(baseRgbColor, baseRgbColor.A);
        }

        public static HsbColor FromArgb(Color baseRgbColor, int alpha)
        {
            HsbColor ret = new HsbColor();
            // The alpha argument replaces the colour's own alpha; RGBtoHSB reads only R, G and B.
            ret.RgbColor = Color.FromArgb(alpha, baseRgbColor.R, baseRgbColor.G, baseRgbColor.B);

            double h; double s; double b;
            RGBtoHSB(baseRgbColor, out h, out s, out b);
            // Fractions become percentages here, so an opaque orange stores S = 100 and B = 100.
            ret.H = h; ret.S = s * 100.0; ret.B = b * 100.0;
            return ret;
        }

        public static HsbColor FromAhsb(HsbColor baseColor, int alpha)
        {
            // baseColor is a struct passed by value, so only this copy gets the new alpha; H, S
            // and B are kept unchanged.
            baseColor.RgbColor = Color.FromArgb(alpha, baseColor.RgbColor.R, baseColor.RgbColor.G, baseColor.RgbColor.B);
            return baseColor;
        }

        public static HsbColor FromAhsb(double h, double s, double b)
        {
            return FromAhsb(255, h, s, b);
        }

        public static HsbColor FromAhsb(int alpha, double h, double s, double b)
        {
            HsbColor ret = new HsbColor();
            // The given values are stored without clamping; only the derived RgbColor goes through
            // rounding.
            ret.H = h; ret.S = s; ret.B = b;
            ret.RgbColor = HSBtoRGB(h, s / 100.0, b / 100.0, alpha);

            return ret;
        }

        public static implicit operator Color(HsbColor hsbColor)
        {
            return hsbColor.RgbColor;
        }

    }
}
