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
                Assert.True(container.Region.IsVisible(100, 3));
                using (Region shape = container.ShapeRegion)
                    Assert.False(shape.IsVisible(197, 97));

                container.VerticalPincushion = 15;
                Assert.False(container.Region.IsVisible(100, 3));
                Assert.True(container.Region.IsVisible(100, 20));

                using (Bitmap bitmap = new Bitmap(200, 100))
                {
                    container.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 100));
                    Assert.Equal(Color.Teal.ToArgb(), bitmap.GetPixel(100, 50).ToArgb());
                }

                container.Width = 300;
                Assert.True(container.Region.IsVisible(250, 50));
                Assert.False(container.Region.IsVisible(298, 2));
            }
        }
    }
}
