using System;
using System.Drawing;
using System.Windows.Forms;

namespace RW8
{
	/// <summary>
	/// Asks for the text to search for when nothing is selected. Change picks another site from
	/// the administrator's and the user's sites; Search hands site and text on and closes.
	/// </summary>
	public class FactFinderTextEntryForm : Form
	{
		public delegate void RunFactFinderDelegate(string site, string text);

		public event RunFactFinderDelegate RunFactFinder;

		public TextBox txtText = new TextBox();
		public Button btnChange = new Button();
		private readonly Button btnSearch = new Button();
		private readonly Label lblSite = new Label();
		private string site;

		public FactFinderTextEntryForm()
		{
			ApplicationSettings settings = ApplicationSettings.Instance;
			Text = settings.ApplicationTitle + " - Fact Finder";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			ClientSize = new Size(360, 70);
			site = settings.FactFinder.DefaultSearch;
			lblSite.Text = site;
			lblSite.SetBounds(10, 10, 250, 20);
			btnChange.Text = "Change...";
			btnChange.SetBounds(270, 6, 80, 24);
			btnChange.Click += btnChange_Click;
			txtText.SetBounds(10, 38, 250, 20);
			btnSearch.Text = "Search";
			btnSearch.SetBounds(270, 36, 80, 24);
			btnSearch.Click += btnSearch_Click;
			AcceptButton = btnSearch;
			Controls.AddRange(new Control[] { lblSite, btnChange, txtText, btnSearch });
		}

		private void btnChange_Click(object sender, EventArgs e)
		{
			ContextMenu sites = new ContextMenu();
			foreach (AdminFactFinderHeading heading in AdminFactFinderSettings.Instance.AdminFactFinderHeadings)
				foreach (AdminFactFinderSite adminSite in heading.AdminFactFinderSites)
					sites.MenuItems.Add(adminSite.MenuText, site_Click);
			foreach (AdminFactFinderSite userSite in ApplicationSettings.Instance.FactFinder.AdminFactFinderSites)
				sites.MenuItems.Add(userSite.MenuText, site_Click);
			sites.Show(btnChange, new Point(0, btnChange.Height));
		}

		private void site_Click(object sender, EventArgs e)
		{
			site = ((MenuItem)sender).Text;
			lblSite.Text = site;
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			if (RunFactFinder != null)
				RunFactFinder(site, txtText.Text);
			Close();
		}
	}
}
