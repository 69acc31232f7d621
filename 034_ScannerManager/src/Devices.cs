using System;
using System.Windows.Forms;
using System.Diagnostics;


using System.Collections;


using Atalasoft.Twain;

namespace ScannerManager
{
	/// <summary>
	/// Summary description for Devices.
	/// </summary>
	public class Devices : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the single dialog returned by Instance(). It is created on first request and
		/// reused after that.
		/// </summary>
		static private Devices instance = null;
		private static readonly object syncLock = new object();
		private DeviceCollection _devices;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox lstDevices;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.CheckBox chkShowAllDevices;

		public Devices()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		// The thread safe method to get the one and only instance of the Singleton object. 
		// It creates the instance if it does not yet exist.
		public static Devices Instance()
		{
			if (instance == null)
			{
				// To ensure that only one instance can be created in a multithreaded environment, 
				// we need a locking mechanism while the instance is being created.
				// Otherwise it could occur that a thread checks the condition, while the old 
				// instance has been deleted, but a new instance has not yet been created.
				lock(syncLock)
				{
					// We need to check again if the instance id null, because it can occur, that the 
					// instance has been created, while the single thread was waiting for the lock.
					if (instance == null)
					{ 
						instance = new Devices(); 
					}
				}
			}
			return instance;
		}
		// This method Returns TWAIN compliant scanners attached to the PC
		///  NOTE not WIA compliant
		public void GetDevices()
		{
			ArrayList _deviceList = new ArrayList();
			Acquisition  _DeviceSelector = new Acquisition();
			try
			{
				// Cached so ShowTWAINDevices can filter and list these same devices.
				_devices = _DeviceSelector.Devices;
				foreach (Device dev in _DeviceSelector.Devices)
				{
					// Only devices that can actually be opened are counted, and each is closed
					// straight away so it is not left held.
					if (dev.TryOpen())
					{
						_deviceList.Add(dev.ToString());
						dev.Close();
					}
				}
				
				// With no devices the list box is left untouched, so it stays as the caller left
				// it.
				if(_devices.Count > 0)
				{
					// Items are appended, not replaced, so the list must be cleared before this
					// runs again. chkShowAllDevices_CheckedChanged does that.
					ShowTWAINDevices();
				}

			}

			catch(Exception Excp)
			{
				System.Diagnostics.Trace.WriteLine(Excp.Message);
			}
		}
		// This method looks at TWAIN devices
		// Was a device found
		public bool GetDevice(string _deviceName)
		{
			bool _itemFound = false;

			// Get a list of  _devices
			Acquisition _DeviceSelector = new Acquisition();
			try
			{
				
				if(_DeviceSelector != null)
				{
					// Get all devices
					_devices = _DeviceSelector.Devices;
					// iterate through each item - cannot use item find as we may have an item that has a bad configuration
					// then we would not report the next item if found next in the list
					foreach  (Device dev in _DeviceSelector.Devices)
					{
						// An exception from one device is swallowed so the search goes on to the
						// next one. A null name fails here for every device, so the result is
						// false.
						try
						{

							// The product name comparison ignores case.
							if (dev.Identity.ProductName.ToLower() == _deviceName.ToLower())
							{
								// A matching name is not enough, the device must also open. A
								// match that fails to open is skipped, and the first match that
								// opens ends the search.
								if(dev.TryOpen())
								{
									_itemFound = true;
									dev.Close();
									break;
								}
							}

						}
						catch(Exception)
						{
						}
					}
				}

			}

			catch(Exception Excp)
			{
				System.Diagnostics.Trace.WriteLine(Excp.Message);

			}
			return _itemFound;
		}

		// Populate our Twain device List
		private void ShowTWAINDevices()
		{
			
			if(_devices != null)
			{
				// Iterate through attached scanners
				foreach (Device dev in _devices)
				{
					try
					{
						if (dev.TryOpen())
						{

							// WIA-bridged devices are recognised only by "wia-" in the product
							// name, in any case. They are listed only while "Show all devices" is
							// checked.
							if (dev.Identity.ProductName.ToString().ToLower().Contains("wia-")) // is it a WIA device?
							{
								if(chkShowAllDevices.Checked == true) //yes then show it if user chooses so
								{
									lstDevices.Items.Add(dev.Identity.ProductName.ToString());

								}

							}

							else // must be TWAIN compliant
							{
								lstDevices.Items.Add(dev.Identity.ProductName.ToString());
							}
							dev.Close();
						} 
					}
					catch(Exception _tExcp)
					{
						// A failing device is logged and skipped, and the rest are still listed.
						System.Diagnostics.Trace.Write(_tExcp.Message);
					}
				}
			}
		}
		/// <summary>
		/// Returns the Text of the file selected in the list box of the showdialog
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="SelectedDevice"></param>
		/// <returns></returns> 


		public new DialogResult ShowDialog(IWin32Window owner, out string SelectedDevice)
		{
			DialogResult d = base.ShowDialog(owner);
			if(d== DialogResult.OK)
			{
				SelectedDevice = this.lstDevices.GetItemText(this.lstDevices.SelectedItem);
				return d;
			}
			else
			{
				SelectedDevice = string.Empty;
				return d;
			}
			
		}



		

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void chkShowAllDevices_CheckedChanged(object sender, System.EventArgs e)
		{
			// Cleared first because ShowTWAINDevices appends. All devices are enumerated again
			// under the new filter.
			lstDevices.Items.Clear();
			lstDevices.Refresh();
			try
			{
				Cursor = Cursors.WaitCursor;
				GetDevices();

			}
			finally
			{
			
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.lstDevices = new System.Windows.Forms.ListBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.chkShowAllDevices = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lstDevices
			// 
			this.lstDevices.FormattingEnabled = true;
			this.lstDevices.Location = new System.Drawing.Point(12, 12);
			this.lstDevices.Name = "lstDevices";
			this.lstDevices.Size = new System.Drawing.Size(499, 225);
			this.lstDevices.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(436, 246);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 45);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(354, 246);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 45);
			this.btnOK.TabIndex = 14;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// chkShowAllDevices
			// 
			this.chkShowAllDevices.AutoSize = true;
			this.chkShowAllDevices.Location = new System.Drawing.Point(12, 261);
			this.chkShowAllDevices.Name = "chkShowAllDevices";
			this.chkShowAllDevices.Size = new System.Drawing.Size(106, 17);
			this.chkShowAllDevices.TabIndex = 16;
			this.chkShowAllDevices.Text = "Show all devices";
			this.chkShowAllDevices.UseVisualStyleBackColor = true;
			this.chkShowAllDevices.CheckedChanged += new System.EventHandler(this.chkShowAllDevices_CheckedChanged);
			// 
			// Devices
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(523, 303);
			this.Controls.Add(this.chkShowAllDevices);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstDevices);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Devices";
			this.Text = "Devices";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	
		#endregion
		

	}




}
