using System.Drawing;
using System.Windows.Forms;
using XPStyle;

namespace Examples
{
    /// <summary>
    /// A form holding one UFlatButton with an image and a caption; a click says so in the title.
    /// </summary>
    static class XPStyleExample
    {
        public static void Run()
        {
            var image = new Bitmap(32, 32);
            using (var g = Graphics.FromImage(image)) g.FillEllipse(Brushes.SteelBlue, 2, 2, 28, 28);
            var form = new Form { Text = "XPStyle example", ClientSize = new Size(240, 100) };
            var button = new UFlatButton { Location = new Point(20, 20), Size = new Size(200, 56), ToolbarBackColour = "Classic", Caption = "Click me", Image = image };
            button.ClickRelease += (s, e) => form.Text = "Clicked";
            form.Controls.Add(button);
            Application.Run(form);
        }
    }
}
