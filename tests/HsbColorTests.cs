/*
 * Checks HsbColor's conversion from RGB to hue in degrees and to saturation and brightness in
 * percent. It also checks the exact conversion back to Color, and that alpha is carried alongside
 * without changing the HSB parts.
 */
using System.Drawing;
using Xunit;

namespace LanroTia.Tests
{
    public class HsbColorTests
    {
        /// <summary>
        /// Expected values hold to one decimal. For example, in 64,128,0 green is the maximum, so
        /// brightness is 128/255 = 50.2 percent and hue is 120 + 60 × (0 − 64) / 128 = 90.
        /// </summary>
        [Theory]
        [InlineData(255, 128, 0, 30.1, 100, 100)]
        [InlineData(255, 0, 128, 329.9, 100, 100)]
        [InlineData(64, 128, 0, 90, 100, 50.2)]
        [InlineData(0, 64, 128, 210, 100, 50.2)]
        [InlineData(128, 128, 128, 0, 0, 50.2)]
        [InlineData(0, 0, 0, 0, 0, 0)]
        public void FromArgbGivesHueSaturationAndBrightness(int red, int green, int blue, double h, double s, double b)
        {
            HsbColor color = HsbColor.FromArgb(red, green, blue);
            Assert.Equal(h, color.H, 1);
            Assert.Equal(s, color.S, 1);
            Assert.Equal(b, color.B, 1);
        }

        [Fact]
        public void FromAhsbGivesTheColourBack()
        {
            // Steps of 9 give 29 values from 0 to 252 in each channel, so 24389 colours must
            // survive the round trip exactly.
            for (int red = 0; red < 256; red += 9)
                for (int green = 0; green < 256; green += 9)
                    for (int blue = 0; blue < 256; blue += 9)
                    {
                        HsbColor hsb = HsbColor.FromArgb(red, green, blue);
                        Assert.Equal(Color.FromArgb(red, green, blue), (Color)HsbColor.FromAhsb(hsb.H, hsb.S, hsb.B));
                    }
            HsbColor purple = HsbColor.FromArgb(63, 28, 119);
            Assert.Equal(Color.FromArgb(63, 28, 119), (Color)HsbColor.FromAhsb(purple.H, purple.S, purple.B));
            // Hue 360 wraps to the same red as hue 0.
            Assert.Equal(Color.FromArgb(255, 0, 0), (Color)HsbColor.FromAhsb(360, 100, 100));
        }

        [Fact]
        public void AlphaComesFromTheArgumentAndLeavesHsbAlone()
        {
            Color halfRed = Color.FromArgb(128, 255, 0, 0);
            Assert.Equal(128, HsbColor.FromArgb(halfRed).A);
            Assert.Equal(255, HsbColor.FromArgb(255, 0, 0).A);

            HsbColor faded = HsbColor.FromArgb(halfRed, 40);
            Assert.Equal(40, faded.A);
            Assert.Equal(HsbColor.FromArgb(255, 0, 0).H, faded.H);

            HsbColor opaque = HsbColor.FromAhsb(faded, 200);
            Assert.Equal(Color.FromArgb(200, 255, 0, 0), (Color)opaque);
            Assert.Equal(faded.S, opaque.S);
            Assert.Equal(40, faded.A);
            // With four arguments alpha comes first, so this is alpha 10 with hue 120 at full
            // saturation and brightness, which is pure green.
            Assert.Equal(Color.FromArgb(10, 0, 255, 0), (Color)HsbColor.FromAhsb(10, 120, 100, 100));
        }
    }
}
