/*
 * Searches the serial ports for a printer and lets the user add it through the wizard. The search
 * starts on entering the page or on Search Again, and the wizard buttons stay disabled meanwhile.
 * The search object reports progress and its result through events that may arrive on another
 * thread, so both are marshalled to the UI thread. A result whose model is supported and whose
 * firmware can be aliased is shown, its serial number goes to Globals.DeviceId, and Next is
 * enabled. OnWizardNext then checks for an already managed printer, fills Globals.SelectedPrinter
 * and moves to the finish page. The search object is disposed whenever the page restarts the
 * search, ends one, or is left.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.WizardTemplate;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for AutoConnect.
	/// </summary>
	public class AutoConnect : InteriorWizardPage
	{
		/// <summary>
		/// The running search, or null when idle; the page creates, disposes and clears it.
		/// </summary>
		private Quabedor.SerialAutoConnect.AutoConnect _autoconnect;
		/// <summary>
		/// Last accepted search result, set only when an alias can be made; OnWizardNext builds the
		/// printer from it.
		/// </summary>
		private Quabedor.SerialAutoConnect.ConnectedEventArgs _serialInfo;

		/// <summary>
		/// Page that Back returns to, captured in AutoConnect_Enter.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";
	    private System.Windows.Forms.GroupBox statusGroupBox;
	    private System.Windows.Forms.ProgressBar statusProgressBar;
	    private System.Windows.Forms.Label statusLabel;
	    private System.Windows.Forms.GroupBox descriptionGroupBox;
	    private System.Windows.Forms.Label descriptionLabel;
	    private System.Windows.Forms.Button searchButton;
	    private System.Windows.Forms.ImageList pictureImageList;
        private System.Windows.Forms.PictureBox printerPictureBox;
		private System.Windows.Forms.Button stopButton;

		public AutoConnect()
		{
			InitializeComponent();
		}

	    /// <summary>
	    /// Used to run the search events on the UI thread.
	    /// </summary>
	    private delegate void ConnectedEventDelegate(object sender, Quabedor.SerialAutoConnect.ConnectedEventArgs e);
	    private delegate void UpdateProgressDelegate(object sender, Quabedor.SerialAutoConnect.ProgressEventArgs e);

		// The IContainer interface references components with the container.
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}

			// The search is released whether or not disposing is true.
			if (_autoconnect != null)
			{
				_autoconnect.Dispose();
				_autoconnect = null;
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AutoConnect));
			this.statusGroupBox = new System.Windows.Forms.GroupBox();
			this.stopButton = new System.Windows.Forms.Button();
			this.searchButton = new System.Windows.Forms.Button();
			this.statusProgressBar = new System.Windows.Forms.ProgressBar();
			this.statusLabel = new System.Windows.Forms.Label();
			this.pictureImageList = new System.Windows.Forms.ImageList(this.components);
			this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.printerPictureBox = new System.Windows.Forms.PictureBox();
			this.statusGroupBox.SuspendLayout();
			this.descriptionGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// This.m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Autoconnect";
			// 
			// This.m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(399, 26);
			this.m_subtitleLabel.Text = "Trying to connect to your printer.";
			// 
			// This.m_headerPanel
			// 
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(536, 58);
			// 
			// This.m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(484, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// This.m_headerSeparator
			// 
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new System.Drawing.Size(536, 3);
			// 
			// statusGroupBox
			// 
			this.statusGroupBox.Controls.Add(this.stopButton);
			this.statusGroupBox.Controls.Add(this.searchButton);
			this.statusGroupBox.Controls.Add(this.statusProgressBar);
			this.statusGroupBox.Controls.Add(this.statusLabel);
			this.statusGroupBox.Location = new System.Drawing.Point(12, 68);
			this.statusGroupBox.Name = "statusGroupBox";
			this.statusGroupBox.Size = new System.Drawing.Size(308, 240);
			this.statusGroupBox.TabIndex = 12;
			this.statusGroupBox.TabStop = false;
			this.statusGroupBox.Text = "Status";
			this.statusGroupBox.Enter += new System.EventHandler(this.statusGroupBox_Enter);
			// 
			// stopButton
			// 
			this.stopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.stopButton.Location = new System.Drawing.Point(92, 92);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(120, 24);
			this.stopButton.TabIndex = 19;
			this.stopButton.Text = "Stop";
			this.stopButton.Visible = false;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// searchButton
			// 
			this.searchButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.searchButton.Location = new System.Drawing.Point(92, 92);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(120, 24);
			this.searchButton.TabIndex = 17;
			this.searchButton.Text = "Search Again";
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			// 
			// statusProgressBar
			// 
			this.statusProgressBar.Location = new System.Drawing.Point(12, 28);
			this.statusProgressBar.Maximum = 10;
			this.statusProgressBar.Name = "statusProgressBar";
			this.statusProgressBar.Size = new System.Drawing.Size(280, 24);
			this.statusProgressBar.TabIndex = 11;
			// 
			// statusLabel
			// 
			this.statusLabel.Location = new System.Drawing.Point(16, 56);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(276, 32);
			this.statusLabel.TabIndex = 10;
			this.statusLabel.Text = "Connecting";
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pictureImageList
			// 
			this.pictureImageList.ImageSize = new System.Drawing.Size(40, 40);
			this.pictureImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pictureImageList.ImageStream")));
			this.pictureImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// descriptionGroupBox
			// 
			this.descriptionGroupBox.Controls.Add(this.descriptionLabel);
			this.descriptionGroupBox.Controls.Add(this.printerPictureBox);
			this.descriptionGroupBox.Location = new System.Drawing.Point(328, 68);
			this.descriptionGroupBox.Name = "descriptionGroupBox";
			this.descriptionGroupBox.Size = new System.Drawing.Size(188, 240);
			this.descriptionGroupBox.TabIndex = 16;
			this.descriptionGroupBox.TabStop = false;
			this.descriptionGroupBox.Text = "Description";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(8, 120);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(172, 116);
			this.descriptionLabel.TabIndex = 1;
			this.descriptionLabel.Text = "Model: PF4i (Fingerprint)Name: Logistics 1";
			// 
			// printerPictureBox
			// 
			this.printerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("printerPictureBox.Image")));
			this.printerPictureBox.Location = new System.Drawing.Point(12, 16);
			this.printerPictureBox.Name = "printerPictureBox";
			this.printerPictureBox.Size = new System.Drawing.Size(120, 100);
			this.printerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.printerPictureBox.TabIndex = 0;
			this.printerPictureBox.TabStop = false;
			// 
			// AutoConnect
			// 
			this.Controls.Add(this.descriptionGroupBox);
			this.Controls.Add(this.statusGroupBox);
			this.Name = "AutoConnect";
			this.Size = new System.Drawing.Size(536, 340);
			this.Load += new System.EventHandler(this.AutoConnect_Load);
			this.Enter += new System.EventHandler(this.AutoConnect_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.statusGroupBox, 0);
			this.Controls.SetChildIndex(this.descriptionGroupBox, 0);
			this.statusGroupBox.ResumeLayout(false);
			this.descriptionGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



		private void AutoConnect_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Returns the next page name, or null to stay on this page.
		/// </summary>
		protected override string OnWizardNext()
		{
			string returnPage;
			
			try
			{
				bool managedDevice = false;

				// check if printer is already managed
				foreach (string s in Globals.Signatures)
				{
					// A matching signature means the printer is already managed; No keeps the user
					// on this page and records nothing.
					if (Globals.DeviceId == s)
					{
						string strMsg = "This printer is already managed by PrintSet.\nWould you like to connect to it using the new connection parameters?";
						DialogResult answer = MessageBox.Show(strMsg, "Printer already managed by PrintSet", MessageBoxButtons.YesNo);
						if (answer == DialogResult.Yes)
						{
							managedDevice = true;
							break;
						}
						else
							return null;
					}
				}

				// create new SelectedPrinterInfo
				Globals.SelectedPrinter = new SelectedPrinterInfo();

				// create copy of DeviceInfo
				foreach(Firmware fw in Globals.SelectedModel.Firmwares)
				{
					// A model firmware equal to the detected one supplies the device info; with no
					// match, an alias is built instead.
					if (fw.DeviceInfo.Firmware == _serialInfo.Firmware)
					{
						Globals.SelectedPrinter.DeviceInfo = fw.DeviceInfo;
						break;
					}
				}
				if (Globals.SelectedPrinter.DeviceInfo == null)
				{
					// otherwise create alias
					Globals.SelectedPrinter.DeviceInfo = AliasFactory.CreateAlias(_serialInfo.Firmware, Globals.SelectedModel.Model, Globals.SupportedDevices);
				}

				// create SerialInfo
				SerialInfo SI = new SerialInfo(_serialInfo.ConnectionData.CommPort,
					_serialInfo.ConnectionData.BaudRate,
					_serialInfo.ConnectionData.DataBits,
					_serialInfo.ConnectionData.StopBits,
					_serialInfo.ConnectionData.Parity, 
					_serialInfo.ConnectionData.FlowControl);

				// set the connection
				Globals.SelectedPrinter.ConnectionInfo = SI;
				// Lets AutoConnect_Enter tell, on a return from the next page, that it must
				// restore the previous page.
				Globals.LastPage = this.Name;
				Globals.SelectedPrinter.ManagedDevice = managedDevice;
				Globals.SelectedPrinter.Signature = Globals.DeviceId;

				m_NextPage = "FinishedPage";
			
				// Stops the search before leaving, since the page is no longer shown.
				if (this._autoconnect != null)
				{
					this._autoconnect.Dispose();
					this._autoconnect = null;
				}

				returnPage = m_NextPage;
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, "Could not add printer (" + ex.Message + ").", "Error");
				returnPage = null;
			}

			return returnPage;
		}

		protected override string OnWizardBack()
		{
			if (this._autoconnect != null)
			{
				this._autoconnect.Dispose();
				this._autoconnect = null;
			}
			return m_LastPage;
		}

		/// <summary>
		/// Leaving the page by any route ends the search before validation.
		/// </summary>
		protected override bool OnKillActive()
		{
			if (this._autoconnect != null)
			{
				this._autoconnect.Dispose();
				this._autoconnect = null;
			}

			return Validate();
		}

		private void AutoConnect_Enter(object sender, System.EventArgs e)
		{
			// Entering from page A (not this page or the next) records A for Back; returning from
			// FinishedPage instead resets Globals.LastPage to A.
			if (this.Name != Globals.LastPage)
			{
				if (Globals.LastPage != m_NextPage)
					m_LastPage = Globals.LastPage;
				else
					Globals.LastPage = m_LastPage;
			}

			AutoConnectStart();
		}

		private void searchButton_Click(object sender, System.EventArgs e)
		{
			AutoConnectStart();
		}

		/// <summary>
		/// Disposes any earlier search, so one search at most is ever running.
		/// </summary>
		private void AutoConnectStart()
		{
			if (this._autoconnect != null)
			{
				this._autoconnect.Dispose();
				this._autoconnect = null;
			}

			this.stopButton.Visible = true;
			this.searchButton.Visible = false;
			this.printerPictureBox.Visible = false;
			this.descriptionLabel.Text = "";
			// Value must be below Maximum or UpdateProgress ignores reports; resetting both
			// reopens updates after a finished search.
			this.statusProgressBar.Maximum = 100;
			this.statusProgressBar.Value = 0;
			this.statusLabel.Text = "Autoconnect in progress!";
			this.Wizard.SetWizardButtons(WizardButton.Disable);

			SerialAutoConnect.SerialSupport port = new SerialAutoConnect.SerialSupport();
			// An empty baud rate builds the search from the port and a SerialSupport; otherwise it
			// uses the fixed settings from Globals.
			if (Globals.Baudrate == "")
				_autoconnect = new Quabedor.SerialAutoConnect.AutoConnect(Globals.Comport, port);
			else	
				_autoconnect = new Quabedor.SerialAutoConnect.AutoConnect(Globals.Comport, Globals.Baudrate, Globals.Databits, Globals.Stopbits, Globals.Parity);

			// wire the events
			_autoconnect.ConnectedEvent += new Quabedor.SerialAutoConnect.ConnectedEventHandler (_autoconnect_ConnectedEvent);
			_autoconnect.ProgressEvent += new Quabedor.SerialAutoConnect.ProgressEventHandler(_autoconnect_ProgressEvent);

			// start the search
			_autoconnect.Run();
		}

		/// <summary>
		/// Runs on the UI thread; bConnected means the model is supported and bProceed that Next
		/// may be enabled.
		/// </summary>
		private void ConnectedEvent( object sender, Quabedor.SerialAutoConnect.ConnectedEventArgs e )
		{
			this.stopButton.Visible = false;
			bool bConnected = false;
			bool bProceed = false;
			if (e.Connected)
			{
				// we have a connection
				// verify correct values
				try
				{
					foreach (SupportedDevice s in Globals.SupportedDevices)
					{
						if (e.Model == s.Model)
						{
							Globals.SelectedModel = s;
							bConnected = true;
							break;
						}
					}

					// Starts a fresh selection; OnWizardNext replaces it again with the final
					// data.
					Globals.SelectedPrinter = new SelectedPrinterInfo();

					foreach(Firmware fw in Globals.SelectedModel.Firmwares)
					{
						if (fw.DeviceInfo.Firmware == e.Firmware)
						{
							Quabedor.Shared.IDeviceInfo di = fw.DeviceInfo;
							if (di.Image != null)
								this.printerPictureBox.Image = di.Image;

							break;
						}
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, "Error: " + ex.Message,"Error");
				}

				// Order matters: an unsupported model is rejected first, then a firmware that
				// trims to just IPL or Fingerprint, and only then is the alias checked.
				if (bConnected == false)
				{
					this.statusLabel.Text = "Autoconnect could not detect model!";
					MessageBox.Show(this, "Error: Autoconnect could not detect model!","Error");
				}
				else if (e.Firmware.Trim() == "IPL" || e.Firmware.Trim() == "Fingerprint")
				{
					this.statusLabel.Text = "Autoconnect could not detect firmware!";
					MessageBox.Show(this, "Error: Autoconnect could not detect firmware!","Error");
				}
				else
				{
					try
					{
						// Only an aliasable firmware is kept, so OnWizardNext can always make a
						// device info for it.
						bool bCreateAlias = AliasFactory.CanCreateAlias(e.Firmware, e.Model);
						if (bCreateAlias)
						{
							_serialInfo = e;
							this.statusLabel.Text = e.Model + " found!";
							this.printerPictureBox.Visible = true;
							this.descriptionLabel.Text = "Model: " + e.Model +
								"\nFirmware: " + e.Firmware +
								"\nPort: COM" + e.ConnectionData.CommPort +
								"\nBaudrate: " + e.ConnectionData.BaudRate.ToString() +
								"\nDatabits: " + e.ConnectionData.DataBits.ToString() +
								"\nParity: " + e.ConnectionData.Parity.ToString() +
								"\nStopbits: " + e.ConnectionData.StopBits.ToString() +
								"\nHandshake: " + e.ConnectionData.FlowControl.ToString() +
								"\n";
							// OnWizardNext compares this serial number with the managed
							// signatures.
							Globals.DeviceId = e.SerialNo;
							bProceed = true;
						}
						else
						{
							MessageBox.Show(this, "Error: Can't create an alias for this firmware (" + e.Firmware + ").", "Error");
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, "Error: " + ex.Message,"Error");
					}
				}
				enable_buttons(bProceed);
			}
			else
			{
				// A failed search shows a user stop, a reported error, or no printer, in that
				// order of checks.
				if (e.UserBreak)
					this.statusLabel.Text = "Autoconnect stopped by the user!";
				else if (e.ErrorMessage != "")
				{
					this.statusLabel.Text = "Error: " + e.ErrorMessage;
					MessageBox.Show(this, "Error: " + e.ErrorMessage, "Error");
				}
				else
				{
					this.statusLabel.Text = "No printer found!";
					MessageBox.Show(this,"No printer found!","Error");
				}
				this.printerPictureBox.Visible = false;
				enable_buttons(bProceed);
			}
			// Filling the bar also blocks later progress reports until the next start resets it.
			statusProgressBar.Value = statusProgressBar.Maximum;
			// The search is finished, so it is released here unless it was already released or
			// replaced; the other dispose points check for null first.
			if (_autoconnect != null && object.ReferenceEquals(sender, _autoconnect))
			{
				_autoconnect.Dispose();
				_autoconnect=null;
			}
		}

		/// <summary>
		/// BeginInvoke queues the result handler without waiting, so the search thread is not
		/// blocked while message boxes are shown.
		/// </summary>
		private void _autoconnect_ConnectedEvent( object sender, Quabedor.SerialAutoConnect.ConnectedEventArgs e )
		{
			if (this.InvokeRequired)
				this.BeginInvoke(new ConnectedEventDelegate(ConnectedEvent), new object[]{sender, e}); 
			else
				ConnectedEvent(sender, e);
		}

		private void _autoconnect_ProgressEvent( object sender, Quabedor.SerialAutoConnect.ProgressEventArgs e )
		{
			// Invoke waits until the bar is updated before the search goes on.
			if (this.InvokeRequired)
				this.Invoke(new UpdateProgressDelegate(UpdateProgress), new object[]{sender, e}); 
			else
				UpdateProgress(sender, e);
		}

		private void UpdateProgress( object sender, Quabedor.SerialAutoConnect.ProgressEventArgs e )
		{
			// Once the bar is full, late reports leave it full.
			if (statusProgressBar.Value != statusProgressBar.Maximum)
			{
				statusProgressBar.Maximum = e.MaxValue;
				statusProgressBar.Value = e.Value;
			}
		}

		private void statusGroupBox_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void stopButton_Click(object sender, System.EventArgs e)
		{
			// Asks the search to stop; the buttons are reset now, without waiting for the result
			// event.
			_autoconnect.Break();
			enable_buttons(false);
		}

		/// <summary>
		/// Always shows Search Again and hides Stop; Next is offered only with an accepted printer.
		/// </summary>
		private void enable_buttons(bool enableNext)
		{
			this.searchButton.Visible = true;
			this.stopButton.Visible = false;
			if (enableNext)
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			else
				this.Wizard.SetWizardButtons(WizardButton.Back);
		}
	}
}
