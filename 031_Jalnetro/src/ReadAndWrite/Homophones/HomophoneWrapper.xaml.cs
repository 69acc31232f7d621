/*
 * Hosts the homophones Windows Forms form from WPF. The constructor makes this window borderless
 * and transparent, then creates and shows the form. The window closes as soon as the form begins
 * closing, so the two share one lifetime.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using RW8.Homophones;

namespace Jalnetro.ReadAndWrite.Homophones
{
    /// <summary>
    /// Interaction logic for HomophoneWrapper.xaml
    /// </summary>
    public partial class HomophoneWrapper : Window
    {
        public HomophoneWrapper()
        {
            InitializeComponent();

            this.AllowsTransparency = true;
            this.Background = null;
            this.WindowStyle = WindowStyle.None;
            HomophonesForm form = new HomophonesForm();
            form.FormClosing += HomophonesForm_FormClosing;
            form.Show();
        }

        private void HomophonesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Close();
        }
    }
}
