using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using ZallaTo;

namespace Tests.ZallaTo
{
    public class FontRescalerTests
    {
        [Fact]
        public void RescaleKeepsEachControlsPointsPerPixel()
        {
            using (var form = new Form())
            {
                var panel = new Panel { Height = 100 };
                var button = new Button { Height = 20, Font = new Font(FontFamily.GenericSansSerif, 9f) };
                panel.Controls.Add(button);
                form.Controls.Add(panel);
                var rescaler = new FontRescaler();
                rescaler.BuildControlArray(form);

                // As Rescaler.Scale does: the form is scaled, then the fonts follow the new heights.
                form.Scale(1.5f);
                rescaler.Rescale();

                Assert.Equal(30, button.Height);
                Assert.Equal(13.5f, button.Font.SizeInPoints, 2);
            }
        }

        [Fact]
        public void AttachRefusesANullForm()
        {
            var rescaler = new Rescaler();
            Assert.Throws<ArgumentNullException>(() => rescaler.Attach(null));
        }
    }
}
