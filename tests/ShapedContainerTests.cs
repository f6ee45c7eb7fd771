/*
 * Checks that ShapedContainer sets its Region to its shape and paints its BackColor inside. It
 * also checks that the shape changes when ShapePadding, VerticalPincushion or the width change.
 */
using System.Drawing;
using Xunit;

namespace LanroTia.Tests
{
    public class ShapedContainerTests
    {
        [Fact]
        public void ClipsAndFillsItselfToItsShape()
        {
            ShapedContainer container = new ShapedContainer();
            container.Margin = new System.Windows.Forms.Padding(0);
            container.Size = new Size(200, 100);
            container.BackColor = Color.Teal;
            using (Ui.Show(container))
            {
                container.ShapePadding = new System.Windows.Forms.Padding(20);
                Assert.False(container.Region.IsVisible(2, 2));
                Assert.True(container.Region.IsVisible(100, 50));
                // With no pincushion the top middle at (100,3) is inside, though the corner at
                // (2,2) is not.
                Assert.True(container.Region.IsVisible(100, 3));
                using (Region shape = container.ShapeRegion)
                    Assert.False(shape.IsVisible(197, 97));

                // A pincushion of 15 moves the top edge down at the middle, so (100,3) drops out
                // while (100,20) stays inside.
                container.VerticalPincushion = 15;
                Assert.False(container.Region.IsVisible(100, 3));
                Assert.True(container.Region.IsVisible(100, 20));

                Assert.Equal(Color.Teal.ToArgb(), Ui.PixelAt(container, 100, 50).ToArgb());

                container.Width = 300;
                Assert.True(container.Region.IsVisible(250, 50));
                Assert.False(container.Region.IsVisible(298, 2));
            }
        }
    }
}
