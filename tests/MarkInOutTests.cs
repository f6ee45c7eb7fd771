/*
 * Drives a Player through its three mark modes using the test form, simulated clicks and a
 * generated 3-second stereo tone. EditMode takes marks from the mark buttons at the current
 * position and from setters, paints the bar by region and ends playback at the out point.
 * ApplyMode accepts marks from setters and limits bar clicks to the marked span. Disabled ignores
 * marks and reports them as read-only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LanroTia.Tests
{
    /// <summary>
    /// Player's mark in and out in EditMode, ApplyMode and Disabled.
    /// </summary>
    public class MarkInOutTests
    {
        [Fact]
        public void EditModeMarksFromButtonsAndSetters()
        {
            Player player = new Player();
            player.MarkInOutMode = PlayerMarkInOutMode.EditMode;
            using (Ui.Show(player))
            {
                int markInChanges = 0, markOutChanges = 0;
                player.MarkInChanged += delegate { markInChanges++; };
                player.MarkOutChanged += delegate { markOutChanges++; };
                player.SetSoundItem(Ui.Wav(3, 2));
                // Pausing first keeps the position from moving between the bar click and the mark
                // click.
                Ui.Click(Ui.Part<Label>(player, "lblPause"));
                Label markIn = Ui.Part<Label>(player, "lblMarkIn"), markOut = Ui.Part<Label>(player, "lblMarkOut");

                // A quarter of 3 seconds puts the in point near 0.75 seconds; the three-quarter
                // click below puts the out point near 2.25 seconds.
                Ui.ClickBar(player, 0.25);
                Ui.Click(markIn);
                TimeSpan inPoint = player.MarkIn;
                Assert.InRange(inPoint.TotalSeconds, 0.7, 0.8);
                Ui.ClickBar(player, 0.75);
                Ui.Click(markOut);
                Assert.InRange(player.MarkOut.TotalSeconds, 2.2, 2.3);
                Assert.Equal(1, markInChanges);
                Assert.Equal(1, markOutChanges);
                // The bar is sampled at 0.3, 1.5 and 2.7 seconds, which fall before the in point,
                // between the marks and after the out point, each region with its own colour.
                Assert.Equal(Color.DimGray.ToArgb(), Ui.BarColor(player, 0.1).ToArgb());
                Assert.Equal(Color.Goldenrod.ToArgb(), Ui.BarColor(player, 0.5).ToArgb());
                Assert.Equal(Color.Silver.ToArgb(), Ui.BarColor(player, 0.9).ToArgb());

                // Setting the same in point again must not raise MarkInChanged, so the count stays
                // at 1.
                player.MarkIn = inPoint;
                Assert.Equal(1, markInChanges);

                // With Ctrl held, clicking the mark buttons clears the marks to zero and
                // TimeSpan.MaxValue and raises each change event once more.
                Ui.HoldControlKey(true);
                try
                {
                    Ui.Click(markIn);
                    Ui.Click(markOut);
                }
                finally
                {
                    Ui.HoldControlKey(false);
                }
                Assert.Equal(TimeSpan.Zero, player.MarkIn);
                Assert.Equal(TimeSpan.MaxValue, player.MarkOut);
                Assert.Equal(2, markInChanges);
                Assert.Equal(2, markOutChanges);
            }
        }

        [Fact]
        public void EditModeStopsAtTheOutPointAndGoesBackToTheInPoint()
        {
            Player player = new Player();
            player.MarkInOutMode = PlayerMarkInOutMode.EditMode;
            using (Ui.Show(player))
            {
                player.MarkOut = TimeSpan.FromSeconds(0.3);
                player.SetSoundItem(Ui.Wav(3, 2));
                player.MarkIn = TimeSpan.FromSeconds(0.1);
                player.MarkOut = TimeSpan.FromSeconds(0.3);
                Label stop = Ui.Part<Label>(player, "lblStop");
                Ui.WaitFor(() => !stop.Enabled);
                // When playback reaches the 0.3-second out point it stops, and the position
                // returns to the 0.1-second in point.
                Assert.Equal(TimeSpan.FromSeconds(0.1), player.DurationPassed);
            }
        }

        [Fact]
        public void ApplyModeMarksGoThroughTheItemAndBoundClicks()
        {
            Player player = new Player();
            player.MarkInOutMode = PlayerMarkInOutMode.ApplyMode;
            using (Ui.Show(player))
            {
                int markInChanges = 0;
                player.MarkInChanged += delegate { markInChanges++; };
                player.SetSoundItem(Ui.Wav(3, 2));
                Ui.Click(Ui.Part<Label>(player, "lblPause"));

                player.MarkIn = TimeSpan.FromSeconds(1);
                player.MarkOut = TimeSpan.FromSeconds(2);
                Assert.Equal(TimeSpan.FromSeconds(1), player.MarkIn);
                Assert.Equal(TimeSpan.FromSeconds(2), player.MarkOut);
                Assert.Equal(1, markInChanges);

                TimeSpan position = player.DurationPassed;
                // Clicks at 0.3 and 2.7 seconds lie outside the 1 to 2 second marks and must leave
                // the position alone. The click at 1.5 seconds is inside the marks and seeks.
                Ui.ClickBar(player, 0.1);
                Ui.ClickBar(player, 0.9);
                Assert.Equal(position, player.DurationPassed);
                Ui.ClickBar(player, 0.5);
                Assert.InRange(player.DurationPassed.TotalSeconds, 1.45, 1.55);
            }
        }

        [Fact]
        public void DisabledIgnoresMarksAndReadOnlyChangesOnlyAcrossIt()
        {
            Player player = new Player();
            using (Ui.Show(player))
            {
                int readOnlyChanges = 0;
                player.IsMarkInOutReadOnlyChanged += delegate { readOnlyChanges++; };
                player.SetSoundItem(Ui.Wav(1, 2));
                player.MarkIn = TimeSpan.FromSeconds(0.5);
                player.MarkOut = TimeSpan.FromSeconds(0.8);
                // No mode was set on this Player, so it is in Disabled mode. Both setters are
                // ignored and the marks keep their cleared values.
                Assert.Equal(TimeSpan.Zero, player.MarkIn);
                Assert.Equal(TimeSpan.MaxValue, player.MarkOut);
                Assert.True(player.IsMarkInOutReadOnly);

                // IsMarkInOutReadOnlyChanged fires only when the mode moves into or out of
                // Disabled. Disabled to ApplyMode fires, ApplyMode to EditMode does not, and
                // EditMode to Disabled fires again.
                player.MarkInOutMode = PlayerMarkInOutMode.ApplyMode;
                Assert.Equal(1, readOnlyChanges);
                player.MarkInOutMode = PlayerMarkInOutMode.EditMode;
                Assert.Equal(1, readOnlyChanges);
                player.MarkInOutMode = PlayerMarkInOutMode.Disabled;
                Assert.Equal(2, readOnlyChanges);
            }
        }
    }
}
