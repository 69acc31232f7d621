using System.Windows.Forms;

namespace DocScanDriver
{
    /// <summary>
    /// The advanced scan settings: every scanning setting, edited in place.
    /// </summary>
    public class ScanSettings : Form
    {
        public ScanSettings()
        {
            Text = "Scan Settings";
            Width = 420;
            Height = 520;
            StartPosition = FormStartPosition.CenterScreen;
            var close = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = ApplicationSettings.Instance.Scanning });
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
