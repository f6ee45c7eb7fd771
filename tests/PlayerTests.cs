/*
 * Runs a Player against generated tone files and checks what a user would see. That covers labels
 * filled from the WAV format, play and pause swapping visibility, elapsed and remaining times, the
 * progress bar counting samples, the level meter, seeking by bar click, stopping, and the speed
 * and volume boxes feeding the engine. Waits pump window messages so that updates can arrive.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MSAudio.Controls;
using Xunit;

namespace LanroTia.Tests
{
    /// <summary>
    /// Player's job: a sound file shown and played, with its buttons, bar, times, meters, speed
    /// and volume.
    /// </summary>
    public class PlayerTests
    {
        [Fact]
        public void SetSoundItemShowsTheFileAndPlaysIt()
        {
            Player player = new Player();
            using (Ui.Show(player))
            {
                string path = Ui.Wav(3, 2);
                player.SetSoundItem(path);

                Assert.Equal(Path.GetFileName(path), Ui.Part<Label>(player, "lblName").Text);
                // Ui.Wav(3, 2) writes 8000 Hz, 16 bit, two channels, so the average rate is 8000 ×
                // 16 × 2 = 256000 bits per second, shown as 256kbps.
                Assert.Equal("256kbps", Ui.Part<Label>(player, "lblAverage").Text);
                Assert.Equal("16 bit", Ui.Part<Label>(player, "lblBitsPerSample").Text);
                Assert.Equal("8000Hz", Ui.Part<Label>(player, "lblFrequency").Text);
                Assert.Equal("WX", Ui.Part<Label>(player, "lblChannelCount").Text);
                Assert.Equal("000:03", Ui.Part<Label>(player, "lblDuration").Text);
                // Loading starts playback at once, so the pause button shows and the play button
                // is hidden.
                Assert.True(Ui.Part<Label>(player, "lblPause").Visible);
                Assert.False(Ui.Part<Label>(player, "lblPlay").Visible);

                TimeViewer elapsed = Ui.Part<TimeViewer>(player, "tmvElapsed");
                TimeViewer remaining = Ui.Part<TimeViewer>(player, "tmvRemaining");
                ColorProgressBar bar = Ui.Part<ColorProgressBar>(player, "cpbPlaying");
                Meter meter = Ui.Part<Meter>(player, "meterLeft");
                Ui.WaitFor(() => elapsed.Text == "000:01" && remaining.Text == "000:02" && bar.Value > 0 && ShowsLevel(meter));
                // The bar counts samples per channel: 3 seconds × 8000 Hz = 24000.
                Assert.Equal(24000u, bar.MaxValue);

                Ui.Click(Ui.Part<Label>(player, "lblPause"));
                Assert.False(ShowsLevel(meter));
            }
        }

        /// <summary>
        /// A meter shows a level when the middle of its bottom row is painted LimeGreen. Drawing
        /// the meter to a bitmap lets the test read that pixel without the screen.
        /// </summary>
        private static bool ShowsLevel(Meter meter)
        {
            return Ui.PixelAt(meter, meter.Width / 2, meter.Height - 1).ToArgb() == Color.LimeGreen.ToArgb();
        }

        [Fact]
        public void ButtonsPauseResumeSeekAndStop()
        {
            Player player = new Player();
            using (Ui.Show(player))
            {
                player.SetSoundItem(Ui.Wav(3, 1));
                Label play = Ui.Part<Label>(player, "lblPlay"), pause = Ui.Part<Label>(player, "lblPause"), stop = Ui.Part<Label>(player, "lblStop");
                Ui.WaitFor(() => player.DurationPassed > TimeSpan.Zero);

                Ui.Click(pause);
                Assert.True(play.Visible);
                Assert.False(pause.Visible);

                // Half of the bar in a 3-second mono file is about sample 12000, which at 8000
                // samples a second is 1.5 seconds.
                Ui.ClickBar(player, 0.5);
                uint position = Ui.Part<ColorProgressBar>(player, "cpbPlaying").Value;
                Assert.InRange(position, 11900u, 12100u);
                Assert.Equal(TimeSpan.FromSeconds(position / 8000.0), player.DurationPassed);
                // At 1.5 seconds the elapsed viewer shows 000:02 and the remaining viewer shows
                // 000:01.
                Assert.Equal("000:02", Ui.Part<TimeViewer>(player, "tmvElapsed").Text);
                Assert.Equal("000:01", Ui.Part<TimeViewer>(player, "tmvRemaining").Text);

                Ui.Click(play);
                Assert.True(pause.Visible);
                Ui.WaitFor(() => player.DurationPassed > TimeSpan.FromSeconds(1.5));

                Ui.Click(stop);
                Assert.True(play.Visible);
                Assert.False(stop.Enabled);
                // Stop rewinds to zero and disables itself but keeps the file loaded for a later
                // play.
                Assert.Equal(TimeSpan.Zero, player.DurationPassed);
                Assert.True(player.InternalPlayer.HasMediaLoaded);
            }
        }

        [Fact]
        public void SpeedAndVolumeBoxesDriveTheEngine()
        {
            Player player = new Player();
            using (Ui.Show(player))
            {
                player.SetSoundItem(Ui.Wav(3, 2));
                NumericUpDown speed = Ui.Part<NumericUpDown>(player, "numericUpDown1");
                TrackBar speedBar = Ui.Part<TrackBar>(player, "trkBar");
                Assert.Equal(50, speedBar.Minimum);
                Assert.Equal(200, speedBar.Maximum);
                Assert.Equal(50, speed.Minimum);

                speed.Value = 150;
                Assert.Equal(150, speedBar.Value);
                // Speed is the percentage divided by 100, so the box at 150 moves the bar to 150
                // and the engine to 1.5.
                Assert.Equal(1.5F, player.InternalPlayer.Speed);

                Ui.Part<NumericUpDown>(player, "numVolum").Value = 40;
                Assert.Equal(40, Ui.Part<TrackBar>(player, "trkBarVolume").Value);
                // Volume follows the same scale: 40 becomes 0.4.
                Assert.Equal(0.4F, player.InternalPlayer.Volume);

                // Clicking this label resets the speed to 100, which is 1.0 in the engine.
                Ui.Click(Ui.Part<Label>(player, "label1"));
                Assert.Equal(100, speed.Value);
                Assert.Equal(1F, player.InternalPlayer.Speed);
            }
        }

        [Fact]
        public void PlayingToTheEndStopsWithTheItemLoaded()
        {
            Player player = new Player();
            using (Ui.Show(player))
            {
                player.SetSoundItem(Ui.Wav(0.2, 2));
                Label stop = Ui.Part<Label>(player, "lblStop");
                // A 0.2-second file plays to its end. The player then looks stopped, with the file
                // still loaded and the position back at zero.
                Ui.WaitFor(() => !stop.Enabled);
                Assert.True(Ui.Part<Label>(player, "lblPlay").Visible);
                Assert.True(player.InternalPlayer.HasMediaLoaded);
                Assert.Equal(TimeSpan.Zero, player.DurationPassed);
            }
        }
    }
}
