using System.Drawing;
using System.Windows.Forms;
using XPStyle;
using Xunit;

namespace Tests.XPStyle
{
    public class UFlatButtonTests
    {
        static int CountPixels(Bitmap bitmap, Rectangle area, System.Func<Color, bool> match)
        {
            var count = 0;
            for (var x = area.Left; x < area.Right; x++)
                for (var y = area.Top; y < area.Bottom; y++)
                    if (match(bitmap.GetPixel(x, y))) count++;
            return count;
        }

        [Fact]
        public void PaintsItsImageLeftOfItsClassicBlackCaption()
        {
            var image = new Bitmap(32, 32);
            using (var g = Graphics.FromImage(image)) g.Clear(Color.Red);
            using (var form = new Form())
            using (var button = new UFlatButton { Size = new Size(160, 48), BackColor = Color.White, ForeColor = Color.Black, Font = new Font(FontFamily.GenericSansSerif, 14f) })
            {
                form.Controls.Add(button);
                button.ToolbarBackColour = "Classic";
                button.Caption = "WWWW";
                button.Image = image;
                button.ImageAlign = UFlatButton.ImagePosition.Left;

                var shot = new Bitmap(button.Width, button.Height);
                button.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));

                var left = new Rectangle(0, 0, 48, 48);
                var right = new Rectangle(48, 0, 112, 48);
                bool red(Color c) => c.R > 200 && c.G < 60 && c.B < 60;
                bool dark(Color c) => c.R < 100 && c.G < 100 && c.B < 100;
                Assert.True(CountPixels(shot, left, red) > 200);
                Assert.Equal(0, CountPixels(shot, right, red));
                Assert.True(CountPixels(shot, right, dark) > 50);
            }
        }
    }
}
