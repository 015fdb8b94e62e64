/*
 * Runs a serial-port printer search as a wizard page and turns its result into the wizard's
 * selected printer. Entering the page or pressing Search Again calls AutoConnectStart, which
 * builds a new search object from the port settings in Globals, subscribes to its progress and
 * connected events and runs it. Those events may arrive off the UI thread, so they are marshalled
 * back before any control is touched. ConnectedEvent matches the reported model and firmware
 * against Globals.SupportedDevices, fills the description and keeps the result in _serialInfo. A
 * successful OnWizardNext builds Globals.SelectedPrinter from _serialInfo; it, OnWizardBack and
 * OnKillActive each dispose the search object first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.SerialAutoConnect;
using Quabedor.DeviceInfoCollector;

using System.Resources;

namespace Quabedor.AddPrinterWizard {
    /// <summary>
    /// Summary description for AutoConnect.
    /// </summary>
    public class AutoConnect : Quabedor.WizardTemplate.InteriorWizardPage {
        /// <summary>
        /// The running search, if any; it is disposed and set to null before every new search and
        /// when the page is left, so that at most one instance is live.
        /// </summary>
        private Quabedor.SerialAutoConnect.AutoConnect _autoconnect;
        /// <summary>
        /// Result of the last successful connection, set only when an alias can be created for its
        /// firmware; OnWizardNext reads it to build the selected printer.
        /// </summary>
        private ConnectedEventArgs _serialInfo;

        private System.Windows.Forms.GroupBox statusGroupBox;		// container
        private System.Windows.Forms.ProgressBar statusProgressBar;	// displays progress
        private System.Windows.Forms.Label statusLabel;				// container for status messages
        private System.Windows.Forms.GroupBox descriptionGroupBox;	// container
        private System.Windows.Forms.Label descriptionLabel;		// container for printer description
        private System.Windows.Forms.Button searchButton;			// button to permit user to "search again"
        private System.Windows.Forms.ImageList pictureImageList;	// list of images
        private System.Windows.Forms.PictureBox printerPictureBox;	// container for printer image
        /// <summary>
        /// Owns the image list, so Dispose releases it together with the search object.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button stopButton;
 
        /// <summary>
        /// Page that Back returns to, captured in AutoConnect_Enter from Globals.LastPage.
        /// </summary>
        private String m_LastPage = "";
        /// <summary>
        /// Page name that OnWizardNext returned, so AutoConnect_Enter can tell a return from that
        /// page apart from a fresh arrival.
        /// </summary>
        private String m_NextPage = "";

        public AutoConnect() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }//end AutoConnect()

        /// <summary>
        /// A search still running when the page is disposed is stopped here, as well as in the
        /// navigation overrides.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if (components != null) {
                    components.Dispose();
                }
                if (_autoconnect != null) {
                    _autoconnect.Dispose();
                    _autoconnect = null;
                }
            }
            base.Dispose( disposing );
        }//end Dispose(bool)

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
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
            // m_titleLabel
            // 
            this.m_titleLabel.Name = "m_titleLabel";
            this.m_titleLabel.Text = "Autoconnect";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Name = "m_subtitleLabel";
            this.m_subtitleLabel.Size = new System.Drawing.Size(399, 26);
            this.m_subtitleLabel.Text = "Trying to connect to your printer.";
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Name = "m_headerPanel";
            this.m_headerPanel.Size = new System.Drawing.Size(536, 58);
            // 
            // m_headerPicture
            // 
            this.m_headerPicture.Location = new System.Drawing.Point(484, 4);
            this.m_headerPicture.Name = "m_headerPicture";
            // 
            // m_headerSeparator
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
            this.statusGroupBox.TabIndex = 0x0C;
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
            this.stopButton.TabIndex = 0x13;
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
            this.searchButton.TabIndex = 0x11;
            this.searchButton.Text = "Search Again";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // statusProgressBar
            // 
            this.statusProgressBar.Location = new System.Drawing.Point(12, 28);
            this.statusProgressBar.Maximum = 10;
            this.statusProgressBar.Name = "statusProgressBar";
            this.statusProgressBar.Size = new System.Drawing.Size(280, 24);
            this.statusProgressBar.TabIndex = 0x0B;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(16, 56);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(276, 32);
            this.statusLabel.TabIndex = 10;
            this.statusLabel.Text = "Connecting";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.descriptionGroupBox.TabIndex = 0x10;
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

        /// <summary>
        /// Occurs when page is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoConnect_Load(object sender, System.EventArgs e) {
        }//end AutoConnect_Load()

        /// <summary>
        /// Occurs when wizard's "Next" button clicked.
        /// </summary>
        /// <returns></returns>
        protected override string OnWizardNext() {
            // Set to true only when the found serial number is already among Globals.Signatures
            // and the user agrees to reconnect; it becomes SelectedPrinter.ManagedDevice.
            bool existingDevice;
            string s;
            DialogResult result;
            SerialInfo si;
            try {
                existingDevice = false;
                // Globals.DeviceId holds the serial number stored by ConnectedEvent. Answering No
                // returns null at once, before Globals.SelectedPrinter is replaced.
                foreach (string signature in Globals.Signatures) {
                    if (Globals.DeviceId == signature) {
                        s = "This printer is already managed by PrintSet.\n"
							+ "Would you like to connect to it using the new connection parameters?";
                        result = MessageBox.Show(s,
                            "Printer already managed by PrintSet", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes) {
                            existingDevice = true;
                        } else {
                            return null;
                        }
                    }
                }

                // The previous selection is discarded; a failure below leaves this partly filled
                // object in Globals.
                Globals.SelectedPrinter = new SelectedPrinterInfo();

                // Exact string match, unlike the prefix match in ConnectedEvent. For example, a
                // reported "Fingerprint 8.10" matches an entry "Fingerprint" there but not here,
                // so it falls through to AliasFactory.CreateAlias.
                foreach (Firmware firmware in Globals.SelectedModel.Firmwares) {
                    if (firmware.DeviceInfo.Firmware == _serialInfo.Firmware) {
                        Globals.SelectedPrinter.DeviceInfo = firmware.DeviceInfo;
                        break;
                    }
                }
                if (Globals.SelectedPrinter.DeviceInfo == null) {
                    Globals.SelectedPrinter.DeviceInfo = AliasFactory.CreateAlias(
                        _serialInfo.Firmware, Globals.SelectedModel.Model, Globals.SupportedDevices);
                }

                // The connection settings the search found are copied into the SerialInfo stored
                // on the printer, so later pages do not depend on the search's event data.
                si = new SerialInfo(
                    _serialInfo.ConnectionData.CommPort,
                    _serialInfo.ConnectionData.BaudRate,
                    _serialInfo.ConnectionData.DataBits,
                    _serialInfo.ConnectionData.StopBits,
                    _serialInfo.ConnectionData.Parity,
                    _serialInfo.ConnectionData.FlowControl);
                Globals.SelectedPrinter.ConnectionInfo = si;

                // Recording this page lets the next page's Back return here, and AutoConnect_Enter
                // recognises the return trip.
                Globals.LastPage = Name;
                Globals.SelectedPrinter.ManagedDevice = existingDevice;
                Globals.SelectedPrinter.Signature = Globals.DeviceId;

                m_NextPage = "FinishedPage";

                // The search is released only on success; the exception path below returns null
                // and keeps it.
                if (_autoconnect != null) {
                    _autoconnect.Dispose();
                    _autoconnect = null;
                }
                return m_NextPage;
            }
            catch (Exception ex) {
                // Any failure keeps the user on this page with the exception text shown.
                MessageBox.Show(
                    this, "Could not add printer (" + ex.Message + ").", "Error");
                return null;
            }
        }//end OnWizardNext()

        /// <summary>
        /// Occurs when wizard's "Back" button is clicked.
        /// </summary>
        /// <returns></returns>
        protected override string OnWizardBack() {
            // Stops any search before leaving, so no later event updates a page that is no longer
            // shown.
            if (_autoconnect != null) {
                _autoconnect.Dispose();
                _autoconnect = null;
            }
            return m_LastPage;
        }//end OnWizardBack()

        /// <summary>
        /// Occurs when wizard is canceled.
        /// </summary>
        protected override bool OnKillActive() {
            if (_autoconnect != null) {
                _autoconnect.Dispose();
                _autoconnect = null;
            }
            // The result of the container's own validation decides whether the page may be left.
            return Validate();
        }//end OnKillActive()

        /// <summary>
        /// Occurs when page recieves focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoConnect_Enter(object sender, System.EventArgs e) {
            // Arriving from page X sets m_LastPage to X. Coming back from m_NextPage
            // ("FinishedPage") instead restores Globals.LastPage to X, so that pressing Back on
            // this page and on earlier pages still walks the original path.
            if (Name != Globals.LastPage) {
                if (Globals.LastPage != m_NextPage) {
                    m_LastPage = Globals.LastPage;
                } else {
                    Globals.LastPage = m_LastPage;
                }
            }
            // A new search starts on every entry, including a return from the next page.
            AutoConnectStart();
        }//end AutoConnect_Enter()

        /// <summary>
        /// Occurs when "Search Again" button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchButton_Click(object sender, System.EventArgs e) {
            AutoConnectStart();
        }//end searchButton_Click()

        /// <summary>
        /// Instantiates AutoConnect class and initializes its 
        /// properties prior to calling <see cref="Quabedor.SerialAutoConnect.AutoConnect.Run"/>
        /// </summary>
        private void AutoConnectStart() {
            // Disposing the old instance first means events from it are ignored in ConnectedEvent,
            // which only cleans up when the sender is the current instance.
            if (_autoconnect != null) {
                _autoconnect.Dispose();
                _autoconnect = null;
            }

            // Stop and Search Again share one location, so only one is visible at a time.
            stopButton.Visible = true;
            searchButton.Visible = false;

            printerPictureBox.Visible = false;
            descriptionLabel.Text = "";
            // The designer maximum of 10 is replaced; UpdateProgress later takes its maximum from
            // each event.
            statusProgressBar.Maximum = 100;
            statusProgressBar.Value = 0;
            statusLabel.Text = "Autoconnect in progress!";
            // All wizard buttons stay cleared until enable_buttons runs from ConnectedEvent.
            Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.clear);

            SerialSupport supportedComm = new SerialSupport();
			// With Globals.Baudrate empty, only the port and a SerialSupport instance are passed;
			// otherwise the stored baud rate, data bits, stop bits and parity are passed as well.
			if (Globals.Baudrate == "") {
				_autoconnect = new Quabedor.SerialAutoConnect.AutoConnect(Globals.Comport, supportedComm);
			} else {
				_autoconnect = new Quabedor.SerialAutoConnect.AutoConnect(Globals.Comport,
					Globals.Baudrate, Globals.Databits, Globals.Stopbits, Globals.Parity);
			}
            // Both handlers are attached before Run so that no early event is missed.
            _autoconnect.ConnectedEvent += new ConnectedEventHandler(_autoconnect_ConnectedEvent);
            _autoconnect.ProgressEvent += new ProgressEventHandler(_autoconnect_ProgressEvent);
            _autoconnect.Run();
        }//end AutoConnectStart()

        /// <summary>
        /// Signature used to marshal ConnectedEvent onto the UI thread.
        /// </summary>
        private delegate void ConnectedEventDelegate(object sender, ConnectedEventArgs e);

        /// <summary>
        /// Raised when <see cref="Quabedor.SerialAutoConnect.AutoConnect"/> is connected to a printer
        /// or when it fails to connect to a printer.
        /// </summary>
        /// <param name="sender">A reference to the object that raised the event.</param>
        /// <param name="e"></param>
        private void ConnectedEvent(object sender, ConnectedEventArgs e) {
            // Runs on the UI thread. Every branch below ends in enable_buttons, which shows Search
            // Again and enables Next only when connected is true.
            stopButton.Visible = false;

            bool modelFound = false;
            bool connected = false;
            bool pictureFound = false;
            if (e.Connected) {
                //Load the device image
                try {
                    // The first supported device whose model equals the reported model becomes
                    // Globals.SelectedModel.
                    foreach (SupportedDevice device in Globals.SupportedDevices) {
                        if (e.Model == device.Model) {
                            Globals.SelectedModel = device;
                            modelFound = true;
                            break;
                        }
                    }
                    Shared.IDeviceInfo info;
                    // Prefix match: the reported firmware must start with the entry's firmware
                    // string.
                    foreach (Firmware firmware in Globals.SelectedModel.Firmwares) {
                        //Fix for versions after 6.24R 04/10/2003
                        if (e.Firmware.IndexOf(firmware.DeviceInfo.Firmware) == 0) {
                            info = firmware.DeviceInfo;
                            // The first matching firmware without an image ends the search with
                            // pictureFound still false, so the fallback image loop below runs.
                            if (info.Image == null) {
                                break;
                            }
                            printerPictureBox.Image = info.Image;
                            pictureFound = true;
                            break;
                        }
                    }
                }
                catch (Exception ex) {
                    MessageBox.Show(this,
                        "Error 1: " + ex.Message, "Error");
                }

                // Only firmware strings beginning with one of the four listed prefixes are
                // accepted; any other leaves connected false.
                if (!modelFound) {
                    statusLabel.Text = "Autoconnect could not detect model!";
                    MessageBox.Show(
						this, "Error: Autoconnect could not detect model!", "Error");
                } else if (!e.Firmware.StartsWith("IPL")
                    && !e.Firmware.StartsWith("Fingerprint")
                    && !e.Firmware.StartsWith("ESC/P")
                    && !e.Firmware.StartsWith("DaldeBex")) {
                    {
                        statusLabel.Text = "Autoconnect could not detect firmware!";
                        MessageBox.Show(
                            this,
                            "Error: Autoconnect could not detect firmware!",
                            "Error");
                    }
                } else {
                    try {
                        // _serialInfo and Globals.DeviceId are set only inside this check, so Next
                        // never sees a result that failed it.
                        if (AliasFactory.CanCreateAlias(e.Firmware, e.Model)) {
                            _serialInfo = e;
                            statusLabel.Text = e.Model + " found!";
                            printerPictureBox.Visible = true;
							// CommPort is appended to "COM", so port 1 is shown as "COM1".
							descriptionLabel.Text =
								"Model: " + e.Model + "\n" +
								"Firmware: " + e.Firmware + "\n" +
								"Port: COM" + e.ConnectionData.CommPort + "\n" +
								"Baudrate: " + e.ConnectionData.BaudRate.ToString() + "\n" +
								"Databits: " + e.ConnectionData.DataBits.ToString() + "\n" +
								"Parity: " + e.ConnectionData.Parity.ToString() + "\n" +
								"Stopbits: " + e.ConnectionData.StopBits.ToString() + "\n" +
								"Handshake: " + e.ConnectionData.FlowControl.ToString() + "\n";
                            // Compared against Globals.Signatures in OnWizardNext to detect a
                            // printer that is already managed.
                            Globals.DeviceId = e.SerialNo;
                            connected = true;

                            // Only a warning: the connection is still accepted.
                            if (e.ConnectionData.FlowControl == Quabedor.SerialAutoConnect.FlowControl.None) {
                                MessageBox.Show(
                                    this,
                                    "Connected printer is configured to use no flow control or a PrintSet unsupported flow control.\r\nYou are recommended to reconfigure your printer to avoid communication problems.",
                                    "Add Printer Wizard",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            // Fallback image: the first firmware of the selected model that has
                            // one.
                            if (!pictureFound) {
                                foreach (Firmware firmware in Globals.SelectedModel.Firmwares) {
                                    if (firmware.DeviceInfo.Image != null) {
                                        printerPictureBox.Image =
                                            firmware.DeviceInfo.Image;
                                        break;
                                    }
                                }
                            }
                        } else {
                            MessageBox.Show(
                                this, "Error: Can't create an alias for this firmware (" +
                                e.Firmware + ").", "Error");
                        }
                    }
                    catch (Exception ex) {
                        MessageBox.Show(
                            this, "Error 2: " + ex.Message, "Error");
                    }
                }

                enable_buttons(connected);
            }
            else {
                // A user stop gets only the status text, with no message box.
                if (e.UserBreak) {
                    statusLabel.Text = "Autoconnect stopped by the user!";
                } else if (e.ErrorMessage != "") {
                    statusLabel.Text = "Error 3: " + e.ErrorMessage;
                    MessageBox.Show(
						this, "Error: " + e.ErrorMessage, "Error");
                }
                else {
                    statusLabel.Text = "No printer found!";
                    MessageBox.Show(this, "No printer found!", "Error");
                }

                // On failure the picture, which AutoConnectStart had hidden, stays hidden.
                printerPictureBox.Visible = false;
                enable_buttons(connected);
            }

            // Only the current search object is finished here; an event from an instance already
            // replaced by Search Again leaves the new search running.
            if (_autoconnect != null && object.ReferenceEquals(sender, _autoconnect)) {
                // A full bar also makes UpdateProgress ignore any later progress events until
                // AutoConnectStart resets it.
                statusProgressBar.Value = statusProgressBar.Maximum;
                _autoconnect.Dispose();
                _autoconnect = null;
            }
        }//end ConnectedEvent()

        /// <summary>
        /// Raised when <see cref="Quabedor.SerialAutoConnect.AutoConnect"/> is connected to a printer
        /// or when it fails to connect to a printer.
        /// </summary>
        /// <param name="sender">A reference to the object that raised the event.</param>
        /// <param name="e"></param>
        private void _autoconnect_ConnectedEvent(object sender, ConnectedEventArgs e) {
            // BeginInvoke queues the call without blocking the search's thread, so that thread can
            // finish while this handler disposes it.
            if (InvokeRequired) {
                BeginInvoke(new ConnectedEventDelegate(ConnectedEvent), new object[] {sender, e});
                return;
            }
            ConnectedEvent(sender, e);
        }//end _autoconnect_ConnectedEvent()

        /// <summary>
        /// Signature used to marshal progress updates onto the UI thread.
        /// </summary>
        private delegate void UpdateProgressDelegate(object sender, ProgressEventArgs e);

        /// <summary>
        /// Raised when <see cref="Quabedor.SerialAutoConnect.AutoConnect"/> has more information on 
        /// autoconnect progress.
        /// </summary>
        /// <param name="sender">A reference to the object that raised the event.</param>
        /// <param name="e"></param>
        private void _autoconnect_ProgressEvent(object sender, ProgressEventArgs e) {
            // Invoke blocks the reporting thread until the bar is updated, so updates reach the UI
            // in the order they were sent.
            if (InvokeRequired) {
                Invoke(new UpdateProgressDelegate(UpdateProgress), new object[] {sender, e});
                return;
            }
            UpdateProgress(sender, e);
        }//end _autoconnect_ProgressEvent()

        /// <summary>
        /// Updates progress display.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateProgress(object sender, ProgressEventArgs e) {
            // Once Value equals Maximum, whether set by ConnectedEvent or by an event whose Value
            // equals its MaxValue, later events are ignored.
            if (statusProgressBar.Value != statusProgressBar.Maximum) {
                statusProgressBar.Maximum = e.MaxValue;
                statusProgressBar.Value = e.Value;
            }
        }//end UpdateProgress()

        private void statusGroupBox_Enter(object sender, System.EventArgs e) {
        }

        private void stopButton_Click(object sender, System.EventArgs e) {
            // Requests a stop of the running search, then restores the buttons at once with Next
            // disabled.
            _autoconnect.Break();
            enable_buttons(false);
        }

        /// <summary>
        /// Enables/disables wizard buttons.
        /// </summary>
        /// <param name="enableNext"></param>
        private void enable_buttons(bool enableNext) {
            // Puts the status area back into its idle state after a search ends or is stopped.
            searchButton.Visible = true;
            stopButton.Visible = false;

            // Next is offered only after a successful connection; otherwise only Back is enabled.
            if (enableNext) {
                Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.next);
            } else {
                Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.back);
            }
        }//end enable_buttons
    }//end Class AutoConnect
}
