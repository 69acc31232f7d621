/*
 * Lists prediction word banks from a fixed web address, lets the user tick entries, and downloads
 * each ticked entry to a .prd file in the user folder. LoadWordBanks reads the first line of the
 * response and splits it on "<br />" into records of comma-separated name, description, category
 * and URL; the URL is stored in the item's Tag. btnDownload_Click marks ticked items as Waiting
 * and may ask for a folder. For each item, CreatePredictionFile keeps the name inside that folder
 * and either creates the file or confirms an overwrite, and then StartDownloadToFile streams the
 * data into it. The Status column (index 3) has width 0 except while downloads are shown, and
 * errors are traced rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net;

using Jalnetro_Presentation_Services.Common_Dialogs;

namespace RW8
{
	/// <summary>
	/// Summary description for PredFileDownload.
	/// </summary>
	public class PredFileDownload : System.Windows.Forms.Form
	{
		/// <summary>
		/// This enum is used to set the string value to display in the Status column
		/// </summary>
		private enum FileStatus
		{
			/// <summary>
			/// ToString() of these names is written directly into the Status column.
			/// </summary>
			Downloading,
				Failed,
				Completed,
				Waiting
		}
		#region Class Level Fields

		/// <summary>
		/// Both LoadWordBanks overloads fetch this address again on every listing or search.
		/// </summary>
		private const string _predURL = "http://wordbanks.example/prediction/";
		private ApplicationSettings _AllSettings;
		/// <summary>
		/// Written only by UpdateProgress.
		/// </summary>
		private static int PercentProgress;
		/// <summary>
		/// Set only in the constructor and never cleared, so while true, every download click with
		/// ticked items opens the folder browser.
		/// </summary>
		private bool bSetDownloadPath;
		/// <summary>
		/// Concatenated directly with file names, so it needs a trailing backslash; the constructor
		/// and CreatePredictionFile add one.
		/// </summary>
		private string _UserFolderPath;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblSearch;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ListView lvWordBanks;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colCategory;
		private System.Windows.Forms.ColumnHeader colDescription;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnClearAll;
		private System.Windows.Forms.ProgressBar pbDownloadFile;
		private System.Windows.Forms.ColumnHeader colStatus;
		private System.Windows.Forms.GroupBox gbDownload;
		private System.Windows.Forms.Button btnSearch;

		#endregion

		#region Windows Form Constructors

		public PredFileDownload()
		{
			try
			{
				InitializeComponent();
				
				this._AllSettings = ApplicationSettings.Instance;

				this._UserFolderPath = this._AllSettings.CurrentPath.UserPath;

				// A null path skips this and fails Directory.Exists, so a folder will be asked
				// for. An empty string makes Substring(-1, 1) throw, and the catch then skips the
				// list load and the icons.
				if (this._UserFolderPath != null)
				{
					//Adds a trailing back slash if missing
					if(this._UserFolderPath.Substring(this._UserFolderPath.Length-1, 1) != "\\")
						this._UserFolderPath = this._UserFolderPath + "\\";
				}

				//If user folder does not exist then set boolean to prompt user
				if (!Directory.Exists(this._UserFolderPath))
					bSetDownloadPath = true;

				//Populate word bank list
				LoadWordBanks();

				//Apply Icons
				PutIconOnForm("Prediction24.ico");
				// The icon path is built from the current toolbar icon set, so the image changes
				// with that setting.
				PutIconOnButton(this.btnSearch, "Find24.ico");

				//Is high contrast on
				if (SystemInformation.HighContrast)
				{
					//High contrast black
					if (SystemColors.Control.ToArgb() == Color.Black.ToArgb())
					{
						//set the colours to something more cotrast friendly
						this.BackColor = SystemColors.Control;
						this.ForeColor = SystemColors.ControlText; 
					}
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
			
		}

	    private void PutIconOnForm (string sIconName)	
		{
			try
			{
				string sPath = string.Empty;
			
				// For example StartupPath\iconsets\<set>\Prediction24.ico; if the file is missing,
				// the icon set by the designer stays.
				sPath = Application.StartupPath + @"\iconsets\" + this._AllSettings.AppBar.ToolbarIconSet + @"\" + sIconName;

				if (File.Exists(sPath))
				{
					Icon icon = new Icon(sPath);
					this.Icon = icon;
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
		}

		private void PutIconOnButton(Button btnForIcon, string sIconName)	
		{
			try 
			{
				string sPath = string.Empty;
				string sFull = string.Empty;

				sPath = Application.StartupPath + @"\iconsets\" + this._AllSettings.AppBar.ToolbarIconSet + @"\";

				if (SystemInformation.HighContrast)
				{
					if (SystemColors.Control.ToArgb() == Color.Black.ToArgb())
					{
						// Only icon sets other than Professional and Fun are looked up in an
						// HCBlack subfolder.
						if(this._AllSettings.AppBar.ToolbarIconSet != "Professional" & this._AllSettings.AppBar.ToolbarIconSet != "Fun")
							sPath = sPath + @"HCBlack\";
					}
				}

				sFull= sPath + sIconName;

				if (File.Exists(sFull))
				{
					// Image.FromFile keeps the file open for as long as the image exists.
					btnForIcon.Image = Image.FromFile(sFull, false);
				}
				else
				{
					Trace.WriteLine("Not in correct folder: " + sFull);
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
		}
		#endregion

		#region Class Level Methods

		private void LoadWordBanks()
		{
			try
			{
				// Reads URL and stores in string
				string URI = _predURL;
				// The request is synchronous on the UI thread, so the form does not respond until
				// the server answers.
				WebRequest Req = WebRequest.Create(URI);
				WebResponse Resp = Req.GetResponse();
				using (Stream dataStream = Resp.GetResponseStream())
				{
					using (StreamReader reader = new StreamReader(dataStream))
					{
						if (reader != null)
						{
							string[] data;
							// Used as the index of the item just added, so it only lines up if the
							// list was empty at the start; SearchWordBank clears it first.
							int iNumber = 0;

							// splits file by <br> tag
							foreach (string line in Regex.Split(reader.ReadLine(), "<br />"))
							{
								data = line.Split(',');

								//Skips records without all four values
								if (data.Length < 4)
									continue;

								//Adds name value
								this.lvWordBanks.Items.Add(data[0].ToString());

								//Adds category value
								lvWordBanks.Items[iNumber].SubItems.Add(data[2].ToString());

								//Adds description value
								lvWordBanks.Items[iNumber].SubItems.Add(data[1].ToString());

								//Adds status value which is empty
								lvWordBanks.Items[iNumber].SubItems.Add(string.Empty);

								//Adds url value
								lvWordBanks.Items[iNumber].Tag = data[3].ToString();
					
								iNumber++;
							}
						}
					}
				}

				// The first row is selected so the list has a visible focus after loading.
				if (this.lvWordBanks.Items.Count > 0)
					this.lvWordBanks.Items[0].Selected = true;
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
		}

		/// <summary>
		/// Filtered overload: keeps records whose name, description or category contains the
		/// criteria, ignoring case; the URL is not searched. "fruit" matches "Fruits". An empty
		/// criteria matches every record.
		/// </summary>
		private void LoadWordBanks(string _criteria)
		{
			try
			{
				// Reads URL and stores in string
				string URI = _predURL;
				WebRequest Req = WebRequest.Create(URI);
				WebResponse Resp = Req.GetResponse();

				using (Stream dataStream = Resp.GetResponseStream())
				{

					using (StreamReader reader = new StreamReader(dataStream))
					{
						if (reader != null)
						{
							string[] data;
							int iNumber = 0;

							// Splits file by <br> tag
							foreach (string line in Regex.Split(reader.ReadLine(), "<br />"))
							{
								data = line.Split(',');

								//Skips records without all four values
								if (data.Length < 4)
									continue;

								// Searches each array item for criteria and fills list
								if ((data[0].ToString().ToUpper().Contains(_criteria.ToUpper())) ||
									(data[1].ToString().ToUpper().Contains(_criteria.ToUpper())) ||
									(data[2].ToString().ToUpper().Contains(_criteria.ToUpper())))
								{
									//Adds name value
									this.lvWordBanks.Items.Add(data[0].ToString());

									//Adds category value
									lvWordBanks.Items[iNumber].SubItems.Add(data[2].ToString());

									//Adds description value
									lvWordBanks.Items[iNumber].SubItems.Add(data[1].ToString());

									//Adds status value which is empty
									lvWordBanks.Items[iNumber].SubItems.Add(string.Empty);

									//Adds url value
									lvWordBanks.Items[iNumber].Tag = data[3].ToString();
					
									iNumber++;
								}
							}
						}

						//If nothing has been found let the user know
						if (this.lvWordBanks.Items.Count == 0)
						{
							// With no match, the search box is cleared and the user is told to
							// search with it empty to see everything.
							this.txtSearch.Text = null;

						    var messageService = new MessageBoxDialog();
						    messageService.WindowTitle = _AllSettings.ApplicationTitle;
						    messageService.MessageText = "No prediction files have been found. To show all available files, click the Search button with no criteria entered.";
						    messageService.Show();
						    return;

						}else
							this.lvWordBanks.Items[0].Selected = true;
					

					}
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
		}

		#endregion

		#region Control Event Handlers

		/// <summary>
		/// SearchWordBank sets the wait cursor, and finally restores it even if the search throws.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				SearchWordBank();
			}
			catch (Exception exp)
			{
				Trace.WriteLine("Error in method: " + exp.ToString());
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			String sFileName = null;
			String sDestination = null;

			try
			{
				//If the user folder path is not set, read it from the settings
				if (this._UserFolderPath == null)
				{
					this._UserFolderPath = this._AllSettings.CurrentPath.UserPath;

					if (this._UserFolderPath == null)
					{
						//Show file status
						this.lvWordBanks.Columns[2].Width = 306;
						this.lvWordBanks.Columns[3].Width = 0;

					    var logMessageBoxDialog = new MessageBoxDialog();
					    logMessageBoxDialog.WindowTitle = _AllSettings.ApplicationTitle;
					    logMessageBoxDialog.MessageText = "The Prediction file directory has not been found.";
					    logMessageBoxDialog.Show();
					    return;

					}

				}

				//Only proceed when word banks are listed
				if (this.lvWordBanks.Items.Count != 0)
				{
					//Check to see if a file in the list is checked i.e. user is wanting to download. 
				    int _iCount = 0;
					// Clears every old status and marks each ticked row Waiting, counting them so
					// an empty selection can be reported.
					foreach (ListViewItem lvItem in this.lvWordBanks.Items)
					{
						lvItem.SubItems[3].Text = string.Empty;

						//An item has been checked so set status text
						if (lvItem.Checked)
						{
							_iCount++;
							lvItem.SubItems[3].Text = FileStatus.Waiting.ToString();
						}
					}

					//No file marked for download so notify user
					if (_iCount == 0)
					{
						//Show file status
						this.lvWordBanks.Columns[2].Width = 306;
						this.lvWordBanks.Columns[3].Width = 0;

					    var logMessageBoxDialog = new MessageBoxDialog();
					    logMessageBoxDialog.WindowTitle = _AllSettings.ApplicationTitle;
					    logMessageBoxDialog.MessageText = "No file has been selected for download. Please tick any files you wish to download.";
					    logMessageBoxDialog.Show();
					    return;
					}

					//If the bool is true then the user needs to set the download folder once only
					if (this.bSetDownloadPath)
					{
						FolderBrowserDialog _fbDialog = new FolderBrowserDialog();
						if (_fbDialog.ShowDialog() != DialogResult.Cancel)
						{
							// SelectedPath normally has no trailing backslash;
							// CreatePredictionFile adds it before sDestination is built below, so
							// that order must stay.
							this._UserFolderPath = _fbDialog.SelectedPath;
						}
						else
						{
							return;
						}
					}

					//Show file status
					this.lvWordBanks.Columns[2].Width = 206;
					this.lvWordBanks.Columns[3].Width = 100;

					//For every marked file in List
					foreach (ListViewItem _lvItem in this.lvWordBanks.Items)
					{
						//If file is marked for download
						if (_lvItem.Checked)
						{
							// The item text becomes the file name, e.g. "Fruit" becomes
							// "Fruit.prd".
							sFileName = _lvItem.Text + ".prd";

							//If the local file can be created
							if (CreatePredictionFile(sFileName))
							{
								//Setup the destination file location
								sDestination = this._UserFolderPath + sFileName;

								//If the local file exists
								if (File.Exists(sDestination))
								{
									//Download from web and update status
									_lvItem.SubItems[3].Text = FileStatus.Downloading.ToString();

									// On success the item is unticked so a later click does not
									// fetch it again; on failure it stays ticked for a retry.
									if (this.StartDownloadToFile(_lvItem.Tag.ToString(), sDestination) == true)
									{
										//Remove file from list to be downloaded
										_lvItem.Checked = false;

										_lvItem.SubItems[3].Text = FileStatus.Completed.ToString();
									}
									else
									{
										_lvItem.SubItems[3].Text = FileStatus.Failed.ToString();
									}

								}
							}
							else
							{
								_lvItem.SubItems[3].Text = FileStatus.Failed.ToString();
							}

							//Make list come alive
							Application.DoEvents();
						}
					}
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
		}
		
		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.lvWordBanks.Items.Count > 0)
				{
					foreach (ListViewItem _lvItem in this.lvWordBanks.Items)
					{
						_lvItem.Checked = true;
					}
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
		}

		private void btnClearAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.lvWordBanks.Items.Count > 0)
				{
					foreach (ListViewItem _lvItem in this.lvWordBanks.Items)
					{
						_lvItem.Checked = false;
					}
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
		}

		#endregion

		#region Attribute Methods

		/// <summary>
		/// Returns true only when the request, the file open and the copy all finish without an
		/// exception. FileMode.Create truncates the empty placeholder or any existing file, and the
		/// progress bar is only reset here.
		/// </summary>
		internal bool StartDownloadToFile(String _url, String _destination)
		{
			bool _downloadStatus = false;

			try
			{
				WebClient wc = new WebClient();

				try
				{
					this.pbDownloadFile.Value = 0;

					long _contentLength;

					// Create a request for the specified remote file name
					WebRequest webRequest = WebRequest.Create(_url);

					// Send the request to the Internet resource and return the response
					WebResponse webResponse = webRequest.GetResponse ();

					// Retrieve the content length from the header
					_contentLength = webResponse.ContentLength;

					// Get the data stream from the Internet resource
					using (Stream ResponseStream = webResponse.GetResponseStream())
					{

						// Open the local file for writing
						using (Stream fileStream = new FileStream (_destination, FileMode.Create, FileAccess.Write, FileShare.None))
						{

							//Download the word bank and write to disk
							int bytesSize = 0;
							// Copies in 2048-byte chunks until Read returns 0 at the end of the
							// stream.
							byte[] downBuffer = new byte[2048];

							while ((bytesSize = ResponseStream.Read(downBuffer, 0, downBuffer.Length)) > 0)
							{
								fileStream.Write(downBuffer, 0, bytesSize);
							}
						}
					}
				}
				catch(Exception exp)
				{
					Trace.WriteLine ("Error in method: " + exp.ToString());
					return _downloadStatus;
				}

				//File downloaded ok
				_downloadStatus = true;

				return _downloadStatus;
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
				return _downloadStatus;
			}
		}

		private delegate void UpdateProgessCallback(Int64 BytesRead, Int64 TotalBytes);

		/// <summary>
		/// Percent is BytesRead * 100 / TotalBytes, e.g. 512 of 2048 gives 25. A TotalBytes of 0
		/// throws and is traced; a negative length gives a value the progress bar rejects.
		/// </summary>
		private void UpdateProgress(Int64 BytesRead, Int64 TotalBytes)
		{
			try
			{
				PercentProgress = Convert.ToInt32((BytesRead*100)/TotalBytes);
				this.pbDownloadFile.Value = PercentProgress;

			}
			catch (Exception exp)
			{
				Trace.WriteLine ("Error in method " + exp.ToString());
			}
		}

		/// <summary>
		/// Returns true when the file exists for download: either newly created empty with
		/// CreateNew, or already there and the user agreed to overwrite it. A No answer, a name
		/// outside the folder, or a file that appears before CreateNew all return false.
		/// </summary>
		internal bool CreatePredictionFile(String _fileName)
		{
			bool _createFile = false;

			try
			{
				//Adds a trailing back slash if missing
				if(this._UserFolderPath != null && this._UserFolderPath.Substring(this._UserFolderPath.Length - 1, 1) != "\\")
					this._UserFolderPath = this._UserFolderPath + "\\";


				//The file must stay inside the user folder
				if (!IsInUserFolder(_fileName))
				{
					Trace.WriteLine("File name outside the user folder: " + _fileName);
					return _createFile;
				}

				//Does the file already exist?
				if (File.Exists(this._UserFolderPath + _fileName))
				{
					//"File already exists. Overwrite existing file?
				    if (MessageBox.Show(_fileName + " already exists. Would you like to overwrite it?", 
				        "Prediction Word Bank", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				        return _createFile;

				    _createFile = true;
				    return _createFile;
				}



				using (FileStream fs = new FileStream(this._UserFolderPath + _fileName, FileMode.CreateNew, FileAccess.ReadWrite))
				{
					_createFile = true;
					return _createFile;
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
				return _createFile;
			}
		}

		private bool IsInUserFolder(String _fileName)
		{
			// Both paths are made absolute so that ".." parts are resolved before comparing; with
			// no folder set, the current directory is the base.
			string basePath = Path.GetFullPath(string.IsNullOrEmpty(this._UserFolderPath) ? Directory.GetCurrentDirectory() : this._UserFolderPath);
			if (!basePath.EndsWith("\\"))
				basePath = basePath + "\\";

			string fullPath = Path.GetFullPath((this._UserFolderPath ?? string.Empty) + _fileName);

			// With base C:\User\, "Fruit.prd" resolves to C:\User\Fruit.prd and passes, while
			// "..\Fruit.prd" resolves to C:\Fruit.prd and fails. The length test rejects a name
			// that resolves to the folder itself.
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) && fullPath.Length > basePath.Length;
		}

		#endregion

		#region Class Level Workers

		/// <summary>
		/// Clears the list, hides Status and sets the wait cursor; both callers restore the cursor
		/// in finally. Whitespace-only text trims to "" and so lists everything.
		/// </summary>
		internal void SearchWordBank()
		{
            //Removes the list of files from the list view
            lvWordBanks.Items.Clear();

            //Hide status column
			this.lvWordBanks.Columns[2].Width = 306;
			this.lvWordBanks.Columns[3].Width = 0;

			this.Cursor = Cursors.WaitCursor;

			//If the search criteria is not null then filter the word bank list
			if (!string.IsNullOrEmpty(this.txtSearch.Text))
			{
				//Remove leading and ending spaces
				string _searchText = this.txtSearch.Text.Trim();

				LoadWordBanks(_searchText);
				
			}
			else
			{
				LoadWordBanks();
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PredFileDownload));
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lvWordBanks = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCategory = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.pbDownloadFile = new System.Windows.Forms.ProgressBar();
            this.gbDownload = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.gbDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(24, 21);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(163, 13);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "Se&arch for prediction word banks";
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
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(505, 282);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 23);
            this.btnDownload.TabIndex = 3;
            this.btnDownload.Text = "&Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(532, 404);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lvWordBanks
            // 
            this.lvWordBanks.CheckBoxes = true;
            this.lvWordBanks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colCategory,
            this.colDescription,
            this.colStatus});
            this.lvWordBanks.FullRowSelect = true;
            this.lvWordBanks.GridLines = true;
            this.lvWordBanks.HideSelection = false;
            this.lvWordBanks.Location = new System.Drawing.Point(15, 26);
            this.lvWordBanks.MultiSelect = false;
            this.lvWordBanks.Name = "lvWordBanks";
            this.lvWordBanks.Size = new System.Drawing.Size(565, 242);
            this.lvWordBanks.TabIndex = 0;
            this.lvWordBanks.UseCompatibleStateImageBehavior = false;
            this.lvWordBanks.View = System.Windows.Forms.View.Details;
            this.lvWordBanks.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvWordBanks_ColumnWidthChanging);
            this.lvWordBanks.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvWordBanks_ItemCheck);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 150;
            // 
            // colCategory
            // 
            this.colCategory.Text = "Category";
            this.colCategory.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 306;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 0;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(15, 282);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "S&elect All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(96, 282);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(75, 23);
            this.btnClearAll.TabIndex = 2;
            this.btnClearAll.Text = "C&lear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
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
            this.gbDownload.Controls.Add(this.lvWordBanks);
            this.gbDownload.Controls.Add(this.btnSelectAll);
            this.gbDownload.Controls.Add(this.btnClearAll);
            this.gbDownload.Controls.Add(this.btnDownload);
            this.gbDownload.Location = new System.Drawing.Point(12, 79);
            this.gbDownload.Name = "gbDownload";
            this.gbDownload.Size = new System.Drawing.Size(595, 319);
            this.gbDownload.TabIndex = 3;
            this.gbDownload.TabStop = false;
            this.gbDownload.Text = "Prediction files available for download";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSearch.Location = new System.Drawing.Point(271, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(56, 48);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // PredFileDownload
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
            this.Name = "PredFileDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download prediction word banks";
            this.TopMost = true;
            this.gbDownload.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


		#endregion

		/// <summary>
		/// Cancels any drag of the Status column so its width stays at what the code set, 0 or 100;
		/// other columns resize freely.
		/// </summary>
		private void lvWordBanks_ColumnWidthChanging(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
		{
			try
			{
				int _Width = ((System.Windows.Forms.ListView)sender).Columns[3].Width;

				//Status column
				if(e.ColumnIndex == 3)
				{	
					e.Cancel = true;
					if (_Width > 0)
					{
						e.NewWidth = 100;
					}
					else
					{
						e.NewWidth = 0;
					}
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
		}

		/// <summary>
		/// When a row is already selected, ticking another row moves the selection to it, since
		/// MultiSelect is off. With no selection, a tick selects nothing.
		/// </summary>
		private void lvWordBanks_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			try
			{
				//Is an item selected in the list when checkbox ticked - set it to be selected
				if(lvWordBanks.SelectedItems.Count > 0)
				{
					lvWordBanks.Items[e.Index].Selected = true;
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
		}

		private void txtSearch_KeyPress(object sender,KeyPressEventArgs e)
		{
			try
			{
				// Enter in the search box searches like the button; finally restores the cursor
				// that SearchWordBank set.
				if (e.KeyChar == (char) Keys.Return)
				{
					SearchWordBank();
				}
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

	}
}
