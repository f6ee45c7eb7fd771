using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MSAudio.Controls;
using NAudio.Wave;
using Xunit;

// Windows Forms tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanroTia.Tests
{
    /// <summary>
    /// Shows controls in a form, waits on their state, and clicks them as a user would.
    /// </summary>
    internal static class Ui
    {
        public static Form Show(params Control[] controls)
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(600, 400);
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Pumps window messages until the condition holds; fails after ten seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "Timed out waiting for a state.");
                Application.DoEvents();
            }
        }

        /// <summary>
        /// A control of Player's designer code.
        /// </summary>
        public static T Part<T>(Player player, string name)
        {
            return (T)typeof(Player).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(player);
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Clicks the play bar at a part (0 to 1) of its length.
        /// </summary>
        public static void ClickBar(Player player, double part)
        {
            ColorProgressBar bar = Part<ColorProgressBar>(player, "cpbPlaying");
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, BarX(bar, part), bar.Height / 2, 0);
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { e });
        }

        /// <summary>
        /// The colour that the play bar shows at a part (0 to 1) of its length.
        /// </summary>
        public static Color BarColor(Player player, double part)
        {
            ColorProgressBar bar = Part<ColorProgressBar>(player, "cpbPlaying");
            return PixelAt(bar, BarX(bar, part), bar.Height / 2);
        }

        /// <summary>
        /// The colour that a control paints at a point of its client area.
        /// </summary>
        public static Color PixelAt(Control control, int x, int y)
        {
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                return bitmap.GetPixel(x, y);
            }
        }

        private static int BarX(ColorProgressBar bar, double part)
        {
            return bar.XOffset + (int)Math.Round(part * (bar.Width - 2 * bar.XOffset));
        }

        /// <summary>
        /// Holds or releases Ctrl in Mono's record of the keyboard, which Control.ModifierKeys reads.
        /// </summary>
        public static void HoldControlKey(bool down)
        {
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] keyStates = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            keyStates[(int)Keys.ControlKey] = (byte)(down ? 0x80 : 0);
        }

        /// <summary>
        /// Writes a 16 bit, 8000 Hz WAV file of a 400 Hz tone at half scale.
        /// </summary>
        public static string Wav(double seconds, int channels)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            using (WaveFileWriter writer = new WaveFileWriter(path, new WaveFormat(8000, 16, channels)))
                for (int i = 0; i < seconds * 8000 * channels; i++)
                    writer.WriteSample(0.5F * (float)Math.Sin(2 * Math.PI * 400 * (i / channels) / 8000));
            return path;
        }
    }
}
