/*
 * Fetches a list of fact finder site definitions from a fixed web address, shows them in a
 * checkable list, and copies the ticked ones into the application's fact finder settings. The
 * constructor builds an eleven-column DataTable, then fills both it and the ListView from the
 * first line of the server's response. Searching fetches the whole list again and keeps only
 * records whose category, menu text or address contains the criteria. The loaders add a dtSite row
 * and a ListView item together, so row i describes item i, and the Add, selection and description
 * handlers all rely on that shared index. Adding works site by site and writes a status into the
 * fourth list column, which is widened only while adding.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Resources;

using Jalnetro_Presentation_Services;
using Jalnetro_Presentation_Services.Common_Dialogs;


namespace RW8 
{
    /// <summary>
    /// Dialog for downloading fact finder sites.
    /// </summary>
    public class FactFinderDownload : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both loaders request this address. They read only the first line of the response, which
        /// holds the records separated by "&lt;br /&gt;", each record having eleven comma-separated
        /// fields.
        /// </summary>
        const string _FactFinderURL = "http://factfinder.example/factfinder/";
        private ApplicationSettings _AllSettings;
        /// <summary>
        /// Static, so every instance of the dialog shares the last computed percentage.
        /// </summary>
        private  static int PercentProgress;
        private delegate void UpdateProgessCallback(long BytesRead, long TotalBytes);
        private string _UserFolderPath;

        /// <summary>
        /// The ToString names of these values are the texts written into the Status column.
        /// </summary>
        enum FileStatus { Downloading, Failed, Completed, Waiting }

        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnClearAll;

        /// <summary>
        /// Holds every field of each listed record in the same order as the ListView items,
        /// including fields the list does not display, such as the URL parts and the description.
        /// </summary>
        private DataTable dtSite;

        private System.Windows.Forms.ProgressBar pbDownloadFile;
        private System.Windows.Forms.GroupBox gbDownload;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView lvSites;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colURL;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ColumnHeader colCategory;

        /// <summary>
        /// Constructor
        /// </summary>
        public FactFinderDownload()
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // In high contrast mode with a black control color, the form uses the system
                // colors so that the designer's fixed light background and black text do not
                // override the theme.
                if (SystemInformation.HighContrast == true)
                {
                    if(SystemColors.Control.ToArgb() == Color.Black.ToArgb())
                    {
                        this.BackColor = SystemColors.Control;
                        this.ForeColor = SystemColors.ControlText;
                    }
                }

                //Set the Icons
                ImageUtilities IU = new ImageUtilities();
                // The icon folder is the startup path plus "iconsets" plus the configured toolbar
                // icon set name, with a trailing backslash.
                IU.PutIconOnForm(this, "FactFinder24.ico", Application.StartupPath + @"\iconsets\" + ApplicationSettings.Instance.AppBar.ToolbarIconSet + @"\", ApplicationSettings.Instance.AppBar.ToolbarIconSet);
                IU.PutIconOnButton(btnSearch, "Search24.ico", Application.StartupPath + @"\iconsets\" + ApplicationSettings.Instance.AppBar.ToolbarIconSet + @"\", ApplicationSettings.Instance.AppBar.ToolbarIconSet);

                _AllSettings = ApplicationSettings.Instance;
                _UserFolderPath = _AllSettings.CurrentPath.AdminPath;
                // Ensures a trailing backslash. An empty AdminPath makes Substring throw, and the
                // catch then ends construction before any sites are loaded.
                if (_UserFolderPath.Substring(_UserFolderPath.Length - 1, 1) != @"\")
                {
                    _UserFolderPath = _UserFolderPath + @"\";
                }

                // Must run before LoadSites, because the loader writes into dtSite's columns by
                // index.
                SetUpDataTable();
                LoadSites();
                

            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
        }

        /// <summary>
        /// This is called when the dialog is first opened and populates the listview with all sites
        /// </summary>
        private void LoadSites()
        {
            try
            {
                // The request is synchronous on the UI thread, so the dialog waits until the
                // response arrives.
                WebRequest HttpWebrequest = WebRequest.Create(_FactFinderURL);
                HttpWebResponse HttpWebResponse = (HttpWebResponse)HttpWebrequest.GetResponse();

                using (Stream responseStream = HttpWebResponse.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(responseStream))
                    {
                        // Only the table is cleared here. Emptying the ListView is left to
                        // SearchFactFinderSites, and on first open the list starts empty.
                        dtSite.Rows.Clear();
                        if (reader != null)
                        {
                            string[] TempDetails;
                            int i = 0;

                            // An empty response makes ReadLine return null, and the split then
                            // throws, so the catch logs it and the table stays empty. A record
                            // with fewer than eleven fields throws at its first missing index, and
                            // loading stops at that record.
                            foreach (string s in Regex.Split(reader.ReadLine(), "<br />"))
                            {                      
                                TempDetails = s.Split(new Char[] { ',' }); 

                                // Field k of the record goes to table column k, following the
                                // column order set up in SetUpDataTable.
                                dtSite.Rows.Add();
                                dtSite.Rows[i][0] = TempDetails[0].ToString();
                                dtSite.Rows[i][1] = TempDetails[1].ToString();
                                dtSite.Rows[i][2] = TempDetails[2].ToString();
                                dtSite.Rows[i][3] = TempDetails[3].ToString();
                                dtSite.Rows[i][4] = TempDetails[4].ToString();
                                dtSite.Rows[i][5] = TempDetails[5].ToString();
                                dtSite.Rows[i][6] = TempDetails[6].ToString();
                                dtSite.Rows[i][7] = TempDetails[7].ToString();
                                dtSite.Rows[i][8] = TempDetails[8].ToString();
                                dtSite.Rows[i][9] = TempDetails[9].ToString();
                                dtSite.Rows[i][10] = TempDetails[10].ToString();

                                // The list shows field 1 (MenuText) as Site Name, field 4 (UrlPre)
                                // as Address and field 0 (Text) as Category, plus an empty Status
                                // sub-item so that SubItems[3] exists for btnAdd_Click.
                                lvSites.Items.Add(TempDetails[1].ToString());
                                lvSites.Items[i].SubItems.Add(TempDetails[4].ToString());
                                lvSites.Items[i].SubItems.Add(TempDetails[0].ToString());
                                lvSites.Items[i].SubItems.Add(string.Empty);
                                i++;
                            }
                        }
                    }
                }

                if (lvSites.Items.Count > 0)
                {
                    // Selecting the first item raises SelectedIndexChanged, which fills the
                    // description box from row 0.
                    lvSites.Items[0].Selected = true;
                }
                else
                {
                    txtDesc.Text = null;
                }
          
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
        }

        /// <summary>
        /// Load all the sites that match the criteria entered into the list view.
        /// </summary>
        /// <param name="_criteria"></param>
        private void LoadSites(string _criteria)
        {
            try
            {
                WebRequest HttpWebrequest = WebRequest.Create(_FactFinderURL);
                HttpWebResponse HttpWebResponse = (HttpWebResponse)HttpWebrequest.GetResponse();

                using (Stream responseStream = HttpWebResponse.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(responseStream))
                    {
                        dtSite.Rows.Clear();
                        string[] TempDetails;

                        if (reader != null)
                        {
                            int i = 0;

                            // The whole list is downloaded again and filtered on the client side.
                            foreach (string s in Regex.Split(reader.ReadLine(), "<br />"))
                            {
                                TempDetails = s.Split(new Char[] { ',' });

                                // A case-insensitive substring match on the category, menu text
                                // and address fields. For example, the criteria "news" keeps a
                                // record whose menu text is "World News". An empty criteria string
                                // matches every record.
                                if (TempDetails[0].ToUpper().Contains(_criteria.ToUpper()) || TempDetails[1].ToUpper().Contains(_criteria.ToUpper()) || TempDetails[4].ToUpper().Contains(_criteria.ToUpper()))
                                {

                                    // The index i counts only the matches, so table rows and list
                                    // items stay at the same positions.
                                    dtSite.Rows.Add();
                                    dtSite.Rows[i][0] = TempDetails[0].ToString();
                                    dtSite.Rows[i][1] = TempDetails[1].ToString();
                                    dtSite.Rows[i][2] = TempDetails[2].ToString();
                                    dtSite.Rows[i][3] = TempDetails[3].ToString();
                                    dtSite.Rows[i][4] = TempDetails[4].ToString();
                                    dtSite.Rows[i][5] = TempDetails[5].ToString();
                                    dtSite.Rows[i][6] = TempDetails[6].ToString();
                                    dtSite.Rows[i][7] = TempDetails[7].ToString();
                                    dtSite.Rows[i][8] = TempDetails[8].ToString();
                                    dtSite.Rows[i][9] = TempDetails[9].ToString();
                                    dtSite.Rows[i][10] = TempDetails[10].ToString();

                                    lvSites.Items.Add(TempDetails[1].ToString());
                                    lvSites.Items[i].SubItems.Add(TempDetails[4].ToString());
                                    lvSites.Items[i].SubItems.Add(TempDetails[0].ToString());
                                    lvSites.Items[i].SubItems.Add(string.Empty);
                                    i++;
                                }
                            }
                        }
                    }
                }

                if (lvSites.Items.Count > 0)
                {
                    lvSites.Items[0].Selected = true;
                }
                else
                {
                    // With no matches, the search box is cleared and the user is told how to list
                    // every site again.
                    txtSearch.Text = null;
                    txtDesc.Text = null;
                    MessageBoxDialog MSD = new MessageBoxDialog();
                    MSD.WindowTitle = _AllSettings.ApplicationTitle;
                    MSD.MessageText = "No sites have been found. To show all available sites, click the Search button with no criteria entered.";
                    MSD.Show();
                }
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
          
        }


        /// <summary>
        /// This is called when the user clicks the search button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // SearchFactFinderSites sets the wait cursor and does not reset it, so the finally
                // block restores it even when loading fails.
                SearchFactFinderSites();
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            
        }

        /// <summary>
        ///  Close dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        ///  This method is called when the user clicks the add button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty list, the handler does nothing and shows no message.
                if (lvSites.Items.Count != 0)
                {

                    int CountAddGrammarLanguages = 0;

                    foreach (ListViewItem lvi in lvSites.Items)
                    {
                        // The first pass blanks every status and marks each ticked site Waiting,
                        // so the user sees the whole batch before any site is processed.
                        lvi.SubItems[3].Text = string.Empty;
                        if (lvi.Checked == true)
                        {
                            CountAddGrammarLanguages++;
                            lvi.SubItems[3].Text = FileStatus.Waiting.ToString();
                        }
                    }


                    // With nothing ticked, the status column is hidden again and the user is
                    // prompted to tick sites.
                    if (CountAddGrammarLanguages <= 0)
                    {                       
                        lvSites.Columns[3].Width = 0;
                        MessageBoxDialog MSD = new MessageBoxDialog();
                        MSD.WindowTitle = _AllSettings.ApplicationTitle;
                        MSD.MessageText = "No site has been selected to add. Please tick any sites you wish to add.";
                        MSD.Show();
                    }
                    else
                    {
                        int SiteCounter;

                        // Widens the Status column, which stays hidden at width 0 outside an add
                        // operation.
                        lvSites.Columns[3].Width = 100;

                        for (SiteCounter = 0; SiteCounter <= (lvSites.Items.Count - 1); SiteCounter++)
                        {
                            if (lvSites.Items[SiteCounter].Checked == true)
                            {
                                lvSites.Items[SiteCounter].SubItems[3].Text = FileStatus.Downloading.ToString();
                                // SiteCounter serves both as the ListView index and as the dtSite
                                // row index. A duplicate makes AddSite return false after its own
                                // message, so that site shows Failed and stays ticked.
                                if (AddSite(SiteCounter) == true)
                                {
                                    // Only a successful add clears the tick, so pressing Add again
                                    // retries just the failed sites.
                                    lvSites.Items[SiteCounter].Checked = false;
                                    lvSites.Items[SiteCounter].SubItems[3].Text = FileStatus.Completed.ToString();

                                }
                                else
                                {
                                    lvSites.Items[SiteCounter].SubItems[3].Text = FileStatus.Failed.ToString();
                                }

                                // Pumps pending messages so that the status text of each site
                                // repaints before the next site is processed.
                                Application.DoEvents();
                            }

                        }//goes through the grid updating the status
                    }
                }
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }

        }

        //////////////////////////////////////////////////////////////////////
        //Internal Methods
        //////////////////////////////////////////////////////////////////////

  

        /// <summary>
        /// This method builds a datatable that will contain any site information
        /// </summary>
        /// <returns></returns>
        internal bool SetUpDataTable()
        {
            // The method returns true only after all eleven columns have been added.
            bool Succeeded = false;

            try
            {           

                //creation of the new datatable in memory
                dtSite = new DataTable();
                //Add columns to the datatable
                dtSite.Columns.Add("Text", typeof(System.String));
                // The column order is the field order of a downloaded record. Both LoadSites
                // overloads and AddSite address the columns by number, so reordering them changes
                // which field lands where.
                dtSite.Columns.Add("MenuText", typeof(System.String));
                dtSite.Columns.Add("Get", typeof(System.String));
                dtSite.Columns.Add("Post", typeof(System.String));
                dtSite.Columns.Add("UrlPre", typeof(System.String));
                dtSite.Columns.Add("UrlMiddle", typeof(System.String));
                dtSite.Columns.Add("UrlPost", typeof(System.String));
                dtSite.Columns.Add("SpaceChar", typeof(System.String));
                dtSite.Columns.Add("QuoteChar", typeof(System.String));
                dtSite.Columns.Add("PlusChar", typeof(System.String));
                dtSite.Columns.Add("Description", typeof(System.String));
  
                Succeeded = true;

                return Succeeded;
                


            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
                return Succeeded;
            }
        }

        /// <summary>
        /// Selects all the sites in the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {          
                // The Select All and Clear All handlers do nothing on an empty list. Each check
                // change raises lvSites_ItemCheck.
                if (lvSites.Items.Count > 0)
                {
                    foreach (ListViewItem lvi in lvSites.Items)
                    {
                        lvi.Checked = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
          
        }


        /// <summary>
        /// Clears all the sites selected for adding
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            try
            {                
                if (lvSites.Items.Count > 0)
                {
                    foreach (ListViewItem lvi in lvSites.Items)
                    {
                        lvi.Checked = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
           
        }

        /// <summary>
        /// This will add the site to the users applicationsettings.
        /// </summary>
        /// <returns></returns>
        internal bool AddSite(int _index)
        {
            // Returns true only when a new site was appended. A duplicate or an exception returns
            // false.
            bool Succeeded = false;

            try
            {
                //Create a new admin site
                AdminFactFinderSite NewSite;

                //find if it already exists
                foreach (AdminFactFinderHeading ffh in AdminFactFinderSettings.Instance.AdminFactFinderHeadings)
                {
                    foreach(AdminFactFinderSite ffs in ffh.AdminFactFinderSites)
                    {
                       // A site counts as a duplicate when its trimmed MenuText equals the
                       // MenuText of a site under any heading in AdminFactFinderSettings. The
                       // match is exact and case-sensitive.
                       if(ffs.MenuText == dtSite.Rows[_index][1].ToString().Trim())
                       {
                                    MessageBoxDialog MSD = new MessageBoxDialog();
                                    MSD.MessageText = "An entry already exists for " + dtSite.Rows[_index][1].ToString().Trim() + ".";
                                    MSD.WindowTitle = _AllSettings.ApplicationTitle;
                                    // The message is modal, so a batch add pauses on each
                                    // duplicate until the user dismisses it.
                                    MSD.ShowDialog();

                                    return Succeeded;
                       }
                    }
                }

                // A second duplicate check runs against the sites already held in the user's own
                // FactFinder settings.
                foreach(AdminFactFinderSite ffs in _AllSettings.FactFinder.AdminFactFinderSites)
                {
                     if(ffs.MenuText ==  dtSite.Rows[_index][1].ToString().Trim())
                     {
                                    MessageBoxDialog MSD = new MessageBoxDialog();
                                    MSD.MessageText = "An entry already exists for " + dtSite.Rows[_index][1].ToString().Trim() + ".";
                                    MSD.WindowTitle = _AllSettings.ApplicationTitle;
                                    MSD.ShowDialog();

                                    return Succeeded;

                     }
                }

                //Its not found, so start building it
                NewSite = new AdminFactFinderSite();

                // Column 0, the category, becomes the parent text.
                NewSite.ParentText = dtSite.Rows[_index][0].ToString().Trim();
                NewSite.MenuText = dtSite.Rows[_index][1].ToString().Trim();
                // Get is always set to true and Post to false, whatever fields 2 and 3 of the
                // record hold. Position is always 1.
                NewSite.Get = true;

                NewSite.Position = 1;
                NewSite.Post = false;

                NewSite.UrlPre = dtSite.Rows[_index][4].ToString().Trim();
                // Only the middle URL part is lower-cased. The other fields are copied as trimmed
                // text, and the description in column 10 is not copied.
                NewSite.UrlMiddle = dtSite.Rows[_index][5].ToString().Trim().ToLower();
                NewSite.UrlPost = dtSite.Rows[_index][6].ToString().Trim();
                NewSite.SpaceChar = dtSite.Rows[_index][7].ToString().Trim();
                NewSite.QuoteChar = dtSite.Rows[_index][8].ToString().Trim();
                NewSite.PlusChar = dtSite.Rows[_index][9].ToString().Trim();


                // The new site is added to the in-memory settings collection only. This method
                // writes nothing else.
                _AllSettings.FactFinder.AdminFactFinderSites.Add(NewSite);
                Succeeded = true;
               
                return Succeeded;
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
                return Succeeded;
            }
        }


        /// <summary>
        /// Always reports that the site does not exist.
        /// </summary>
        /// <returns>false</returns>
        internal bool CheckSiteExists()
        {
            bool Succeeded = false;

            try
            {
                return Succeeded;
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
                return Succeeded;
            }
        }

        /// <summary>
        /// This method sets the progress bar.
        /// </summary>
        /// <param name="BytesRead">The file size read</param>
        /// <param name="TotalBytes">Total of the file bytes to be read</param>
        private void UpdateProgress(Int64 BytesRead, Int64 TotalBytes)
        {
            try
            {
                
                  // Integer arithmetic gives whole percentages. For example, 512 of 2048 bytes
                  // gives 51200 / 2048 = 25. A TotalBytes of zero throws DivideByZeroException,
                  // which is logged, and the bar keeps its previous value.
                  PercentProgress = Convert.ToInt32((BytesRead * 100 / TotalBytes));

                //Set the progress bar
                    pbDownloadFile.Value = PercentProgress;
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method " + Ex.ToString());
            }

        }

        /// <summary>
        /// This is called when the user resizes the column and maintains the hidden column width.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvSites_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                // The Status column keeps whatever width the code last gave it.
                int ColumnWidth = ((ListView)sender).Columns[3].Width;

                if (e.ColumnIndex == 3)
                {
                    // Cancelling stops the user from resizing the Status column. NewWidth repeats
                    // the code's own choice: 100 while the column is shown and 0 while it is
                    // hidden.
                    e.Cancel = true;
                 

                    if (ColumnWidth > 0)
                    {
                        e.NewWidth = 100;
                    }
                    else
                    {
                        e.NewWidth = 0;
                    }
                }
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
           
        }



        /// <summary>
        /// Resets the list and hides the Status column before reloading. The wait cursor set here
        /// is restored by the callers' finally blocks.
        /// </summary>
        internal void SearchFactFinderSites()
        {
            lvSites.Items.Clear();
            lvSites.Columns[3].Width = 0;

            this.Cursor = Cursors.WaitCursor;

            // Whitespace-only text passes this test but trims to an empty string, which the filter
            // matches against every record, so all sites are listed.
            if (string.IsNullOrEmpty(txtSearch.Text) == false)
            {
                string Criteria = txtSearch.Text.Trim();

                LoadSites(Criteria);
            }
            else
            {
                LoadSites();
            }
        }

        /// <summary>
        /// When the selection changes, load the corresponding description for the site.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvSites.SelectedItems.Count > 0)
                {
                    // MultiSelect is off, so there is at most one selected index. It is used as
                    // the dtSite row index to show column 10, the description.
                    int i = lvSites.SelectedIndices[0];
                    txtDesc.Text = dtSite.Rows[i][10].ToString().Trim();
                }
                else
                {
                    txtDesc.Text = null;
                }
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
        }

        

        /// <summary>
        /// When the item is checked for adding, then highlight the row so that the user knows what is being added.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvSites_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // When some row is already selected, selection moves to the row whose box changed,
                // which raises SelectedIndexChanged and shows that row's description. When nothing
                // is selected, the check changes without moving the selection.
                if (lvSites.SelectedItems.Count > 0)
                {
                    lvSites.Items[e.Index].Selected = true;
                }
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Keys.Enter and Keys.Return both convert to character 13, so either test matches
                // the Enter key.
                if (e.KeyChar == Convert.ToChar(Keys.Enter) || e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    SearchFactFinderSites();
                }
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("Error in method: " + Ex.ToString());
            }
            finally
            {
                // Restores the cursor after SearchFactFinderSites, and also on keys that did not
                // start a search.
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components owned by the designer container are disposed, and only when
            // disposing is true.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactFinderDownload));
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.pbDownloadFile = new System.Windows.Forms.ProgressBar();
            this.gbDownload = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lvSites = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colURL = new System.Windows.Forms.ColumnHeader();
            this.colCategory = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.btnSearch = new System.Windows.Forms.Button();
            this.gbDownload.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(24, 21);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(130, 13);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "Sea&rch for fact finder sites";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(27, 47);
            this.txtSearch.MaxLength = 45;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(218, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Location = new System.Drawing.Point(505, 282);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Location = new System.Drawing.Point(532, 404);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectAll.Location = new System.Drawing.Point(15, 282);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "S&elect All";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearAll.Location = new System.Drawing.Point(96, 282);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(75, 23);
            this.btnClearAll.TabIndex = 2;
            this.btnClearAll.Text = "C&lear All";
            this.btnClearAll.UseVisualStyleBackColor = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // pbDownloadFile
            // 
            this.pbDownloadFile.Location = new System.Drawing.Point(27, 458);
            this.pbDownloadFile.Name = "pbDownloadFile";
            this.pbDownloadFile.Size = new System.Drawing.Size(114, 23);
            this.pbDownloadFile.TabIndex = 19;
            // 
            // gbDownload
            // 
            this.gbDownload.Controls.Add(this.panel1);
            this.gbDownload.Controls.Add(this.btnSelectAll);
            this.gbDownload.Controls.Add(this.btnClearAll);
            this.gbDownload.Controls.Add(this.btnAdd);
            this.gbDownload.Location = new System.Drawing.Point(12, 79);
            this.gbDownload.Name = "gbDownload";
            this.gbDownload.Size = new System.Drawing.Size(595, 319);
            this.gbDownload.TabIndex = 3;
            this.gbDownload.TabStop = false;
            this.gbDownload.Text = "Fact finder sites available for download";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDesc);
            this.panel1.Controls.Add(this.lvSites);
            this.panel1.Location = new System.Drawing.Point(15, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(565, 257);
            this.panel1.TabIndex = 0;
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtDesc.Location = new System.Drawing.Point(0, 207);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = true;
            this.txtDesc.Size = new System.Drawing.Size(565, 50);
            this.txtDesc.TabIndex = 1;
            // 
            // lvSites
            // 
            this.lvSites.CheckBoxes = true;
            this.lvSites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colURL,
            this.colCategory,
            this.colStatus});
            this.lvSites.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvSites.FullRowSelect = true;
            this.lvSites.GridLines = true;
            this.lvSites.HideSelection = false;
            this.lvSites.Location = new System.Drawing.Point(0, 0);
            this.lvSites.MultiSelect = false;
            this.lvSites.Name = "lvSites";
            this.lvSites.Size = new System.Drawing.Size(565, 201);
            this.lvSites.TabIndex = 0;
            this.lvSites.UseCompatibleStateImageBehavior = false;
            this.lvSites.View = System.Windows.Forms.View.Details;
            this.lvSites.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvSites_ColumnWidthChanging);
            this.lvSites.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvSites_ItemCheck);
            this.lvSites.SelectedIndexChanged += new System.EventHandler(this.lvSites_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Site Name";
            this.colName.Width = 120;
            // 
            // colURL
            // 
            this.colURL.Text = "Address";
            this.colURL.Width = 200;
            // 
            // colCategory
            // 
            this.colCategory.Text = "Category";
            this.colCategory.Width = 120;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSearch.Location = new System.Drawing.Point(278, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(56, 48);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // FactFinderDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(622, 440);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.gbDownload);
            this.Controls.Add(this.pbDownloadFile);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblSearch);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactFinderDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download Fact Finder Sites";
            this.gbDownload.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
