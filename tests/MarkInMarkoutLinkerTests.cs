/*
 * Checks that MarkInMarkoutLinker copies mark in and mark out from an EditMode player to an
 * ApplyMode one and never back. Copying pauses while the linker is disabled, both current marks
 * are copied when it is enabled again, and copying stops once it is disposed.
 */
using System;
using Xunit;

namespace LanroTia.Tests
{
    public class MarkInMarkoutLinkerTests
    {
        [Fact]
        public void MarksFlowOneWayCatchUpWhenEnabledAndStopOnDispose()
        {
            Player from = new Player(), to = new SmallPlayer();
            from.MarkInOutMode = PlayerMarkInOutMode.EditMode;
            to.MarkInOutMode = PlayerMarkInOutMode.ApplyMode;
            // Stacks the second player under the first in the form so that both are visible.
            to.Top = from.Bottom;
            using (Ui.Show(from, to))
            {
                string path = Ui.Wav(3, 2);
                from.SetSoundItem(path);
                to.SetSoundItem(path);
                MarkInMarkoutLinker linker = new MarkInMarkoutLinker(from, to);

                from.MarkIn = TimeSpan.FromSeconds(1);
                Assert.Equal(TimeSpan.FromSeconds(1), to.MarkIn);
                to.MarkIn = TimeSpan.FromSeconds(0.5);
                Assert.Equal(TimeSpan.FromSeconds(1), from.MarkIn);

                linker.Enabled = false;
                from.MarkOut = TimeSpan.FromSeconds(2);
                // With the linker off, the target keeps its out point at the 3-second length of
                // the file.
                Assert.Equal(TimeSpan.FromSeconds(3), to.MarkOut);
                linker.Enabled = true;
                Assert.Equal(TimeSpan.FromSeconds(1), to.MarkIn);
                Assert.Equal(TimeSpan.FromSeconds(2), to.MarkOut);

                linker.Dispose();
                from.MarkIn = TimeSpan.FromSeconds(1.5);
                Assert.Equal(TimeSpan.FromSeconds(1), to.MarkIn);
            }
        }
    }
}
