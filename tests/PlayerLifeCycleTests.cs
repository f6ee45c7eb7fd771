/*
 * Exercises Player beyond plain playback: unloading media, tearing down and rebuilding its engine,
 * disposal through the hosting form, refused or failing input, colouring, and the smaller
 * SmallPlayer. Private controls and the engine's private clock are reached by reflection. Each
 * test hosts the control in a form from Ui.Show, and disposing that form ends the test.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MSAudio;
using MSAudio.Controls;
using Xunit;

namespace LanroTia.Tests
{
    /// <summary>
    /// Player's life cycle: closing media, initializing again, errors, and the compact layout.
    /// </summary>
    public class PlayerLifeCycleTests
    {
        [Fact]
        public void CloseMediaUnloadsAndClearsTheLabels()
        {
            Player player = new Player();
            using (Ui.Show(player))
            {
                player.SetSoundItem(Ui.Wav(3, 2));
                player.CloseMedia();
                Assert.False(player.InternalPlayer.HasMediaLoaded);
                Assert.Equal("", Ui.Part<Label>(player, "lblName").Text);
                Assert.False(Ui.Part<Label>(player, "lblPlay").Enabled);
                // With nothing loaded, the remaining-time viewer falls back to zero.
                Assert.Equal("000:00", Ui.Part<TimeViewer>(player, "tmvRemaining").Text);
            }
        }

        [Fact]
        public void UninitializeThenInitializeAgainPlays()
        {
            Player player = new Player();
            using (Ui.Show(player))
            {
                Assert.True(player.IsInitialized);
                // Showing the player initializes it, so a second Initialize call is refused.
                Assert.Throws<InvalidOperationException>(() => player.Initialize());

                player.SetSoundItem(Ui.Wav(3, 2));
                player.Uninitialize();
                Assert.False(player.IsInitialized);
                Assert.Null(player.InternalPlayer);

                player.Initialize();
                // Initializing again restores the 50 to 200 percent range of the speed bar, and a
                // newly loaded file plays.
                Assert.Equal(50, Ui.Part<TrackBar>(player, "trkBar").Minimum);
                Assert.Equal(200, Ui.Part<TrackBar>(player, "trkBar").Maximum);
                player.SetSoundItem(Ui.Wav(3, 2));
                Ui.WaitFor(() => player.DurationPassed > TimeSpan.Zero);
            }
        }

        [Fact]
        public void DisposingAnInitializedPlayerDisposesItsEngine()
        {
            Player player = new Player();
            bool disposed = false;
            using (Ui.Show(player))
            {
                player.SetSoundItem(Ui.Wav(1, 2));
                // The engine's private clock field is a Component, and its Disposed event shows
                // that the engine was torn down.
                Component clock = (Component)typeof(MSAudio.Player).GetField("clock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(player.InternalPlayer);
                clock.Disposed += delegate { disposed = true; };
            }
            // Leaving the using block disposes the form, which disposes its child controls; that
            // reaches the player and then its engine.
            Assert.True(disposed);
        }

        [Fact]
        public void AsioChannelWithoutDriverNameIsRefused()
        {
            Player player = new Player();
            // AutoInitialize is off, so the only initialization attempt is the one made with the
            // ASIO channel.
            player.AutoInitialize = false;
            using (Ui.Show(player))
            {
                Assert.Throws<ArgumentException>(() => player.Initialize(new AsioChannel()));
                Assert.False(player.IsInitialized);
            }
        }

        [Fact]
        public void FileThatIsNotWavRaisesError()
        {
            Player player = new Player();
            using (Ui.Show(player))
            {
                int errors = 0;
                player.Error += delegate { errors++; };
                string path = Path.GetTempFileName();
                File.WriteAllText(path, "not a sound");
                player.SetSoundItem(path);
                // Plain text in a temp file fails to load, so Error is raised once and no media
                // stays loaded.
                Assert.Equal(1, errors);
                Assert.False(player.InternalPlayer.HasMediaLoaded);
            }
        }

        [Fact]
        public void PlayerBackColorColoursTheShapeAndTheBars()
        {
            Player player = new Player();
            using (Ui.Show(player))
            {
                player.PlayerBackColor = Color.Navy;
                // One colour reaches both the shaped background and the speed bar.
                Assert.Equal(Color.Navy, Ui.Part<ShapedContainer>(player, "shapedContainer1").BackColor);
                Assert.Equal(Color.Navy, Ui.Part<TrackBar>(player, "trkBar").BackColor);
            }
        }

        [Fact]
        public void SmallPlayerPlays()
        {
            SmallPlayer player = new SmallPlayer();
            using (Ui.Show(player))
            {
                // This is a mono file. The small player shows its own channel label text, and
                // stopping resets its bar to 0.
                player.SetSoundItem(Ui.Wav(3, 1));
                Assert.Equal("X", Ui.Part<Label>(player, "lblChannelCount").Text);
                ColorProgressBar bar = Ui.Part<ColorProgressBar>(player, "cpbPlaying");
                Ui.WaitFor(() => bar.Value > 0);
                Ui.Click(Ui.Part<Label>(player, "lblStop"));
                Assert.Equal(0u, bar.Value);
            }
        }
    }
}
