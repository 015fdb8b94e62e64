/*
 * Lists the printers Windows has registered on USB ports, probes each one in the background, and
 * lets the user pick the one to add. CreatePrinterList reads the registered names. If they
 * changed, it clears the view and hands them to a USBAutoConnect probe. Each probe answer comes
 * back through _autoconnect_ConnectedEvent, is marshalled onto the UI thread, and is added as a
 * row when the printer answered with USB-enabled firmware. When there are as many answers as
 * devices, the cursor and search icon are reset. OnWizardNext stops the probe and copies the
 * chosen row into Globals, asking first if the device is already managed.
 */
using Quabedor;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Management;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Communication;
using Quabedor.Shared.AppCfg;
using Quabedor.WizardTemplate;
using Quabedor.HCD.Core.Device;

namespace Quabedor.AddPrinterWizard
{
    /// <summary>
    /// Wizard page whose list is rebuilt on every entry unless the user has just declined to
    /// reconnect an already managed device.
    /// </summary>
    public class USBPrinterModel : InteriorWizardPage
    {
        /// <summary>
        /// Probe for the current device list; null whenever no probe is running, since
        /// AutoConnectStop always clears it.
        /// </summary>
        USBAutoConnect _autoconnect;
        System.ComponentModel.IContainer components;
        System.Windows.Forms.ColumnHeader WindowsPrinterNameCol;
        private System.Windows.Forms.ListView printersListView;
        private System.Windows.Forms.ColumnHeader ModelCol;
        /// <summary>
        /// Number of ConnectedEvent answers received in the current probe run; reset to zero before
        /// each AutoConnectStart and compared against SaveUSBDevices.Count to detect the end of the
        /// search.
        /// </summary>
        private int _nConnectedEventCnt;
        /// <summary>
        /// Bumped whenever probing stops, so callbacks queued by an earlier run are ignored.
        /// </summary>
        private volatile int _nProbeRun;
        /// <summary>
        /// Printer entries from the last scan, in registry order; setting it to null forces the
        /// next CreatePrinterList to rebuild the view even if the names are unchanged.
        /// </summary>
        ArrayList SaveUSBDevices;
        string m_LastPage = "";
        string m_NextPage = "";
        private System.Windows.Forms.ColumnHeader FirmwareCol;
        private PictureBox findPictureBox;
        private System.Management.ManagementEventWatcher watcher;
        /// <summary>
        /// Set when the user declines the already-managed prompt, so the next Enter leaves the
        /// current list and selection alone instead of rescanning.
        /// </summary>
        private bool cancelManagedDevice;

        public USBPrinterModel()
        {
            InitializeComponent();
        }       

        /// <summary>
        /// The watcher is unhooked before being stopped so no further DiskEventArrived calls reach
        /// a page being torn down; the probe is stopped in every case, which also bumps _nProbeRun
        /// so queued answers are dropped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (watcher != null)
            {
                watcher.EventArrived -= new EventArrivedEventHandler(DiskEventArrived);
                watcher.Stop();
            }
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            AutoConnectStop();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USBPrinterModel));
            this.printersListView = new System.Windows.Forms.ListView();
            this.ModelCol = new System.Windows.Forms.ColumnHeader();
            this.FirmwareCol = new System.Windows.Forms.ColumnHeader();
            this.WindowsPrinterNameCol = new System.Windows.Forms.ColumnHeader();
            this.findPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.findPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "USB printers";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Select your USB printer from the list.";
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
            // 
            // m_headerPicture
            // 
            this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
            // 
            // m_headerSeparator
            // 
            this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
            //
            // printersListView
            // 
            this.printersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ModelCol,
            this.FirmwareCol,
            this.WindowsPrinterNameCol});
            this.printersListView.FullRowSelect = true;
            this.printersListView.GridLines = true;
            this.printersListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.printersListView.Location = new System.Drawing.Point(39, 128);
            this.printersListView.MultiSelect = false;
            this.printersListView.Name = "printersListView";
            this.printersListView.Size = new System.Drawing.Size(456, 136);
            this.printersListView.TabIndex = 9;
            this.printersListView.UseCompatibleStateImageBehavior = false;
            this.printersListView.View = System.Windows.Forms.View.Details;
            this.printersListView.SelectedIndexChanged += new System.EventHandler(this.printersListView_SelectedIndexChanged);
            // 
            // ModelCol
            // 
            this.ModelCol.Text = "Model";
            this.ModelCol.Width = 140;
            // 
            // FirmwareCol
            // 
            this.FirmwareCol.Text = "Firmware";
            this.FirmwareCol.Width = 120;
            // 
            // WindowsPrinterNameCol
            // 
            this.WindowsPrinterNameCol.Text = "Windows Printer Name";
            this.WindowsPrinterNameCol.Width = 190;
            // 
            // findPictureBox
            // 
            this.findPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("findPictureBox.Image")));
            this.findPictureBox.Location = new System.Drawing.Point(429, 71);
            this.findPictureBox.Name = "findPictureBox";
            this.findPictureBox.Size = new System.Drawing.Size(48, 48);
            this.findPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.findPictureBox.TabIndex = 10;
            this.findPictureBox.TabStop = false;
            // 
            // USBPrinterModel
            // 
            this.Controls.Add(this.findPictureBox);
            this.Controls.Add(this.printersListView);
            this.Name = "USBPrinterModel";
            this.Size = new System.Drawing.Size(576, 340);
            this.Load += new System.EventHandler(this.PrinterModel_Load);
            this.Enter += new System.EventHandler(this.PrinterModel_Enter);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.printersListView, 0);
            this.Controls.SetChildIndex(this.findPictureBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.findPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void PrinterModel_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Management events are raised on a non-UI thread, which is why CreatePrinterList checks
        /// InvokeRequired before touching controls.
        /// </summary>
        private void DiskEventArrived(object sender, System.Management.EventArrivedEventArgs e)
        {
            CreatePrinterList();
        }

        private delegate void CreatePrinterListDelegate();
        /// <summary>
        /// Called off the UI thread, it only queues itself through BeginInvoke and returns; the
        /// lock covers that check, and the rebuild itself always runs on the UI thread.
        /// </summary>
        private void CreatePrinterList()
        {
            lock (this)
            {
                if (InvokeRequired)
                {
                    CreatePrinterListDelegate c = new CreatePrinterListDelegate(CreatePrinterList);
                    BeginInvoke(c);
                }
                else
                {
                    WindowsPrinters.UsbRegPrinter p = new WindowsPrinters.UsbRegPrinter();
                    ArrayList pArray = p.GetConnectedUsbDevices();

                    // Only the Windows printer name is known at this point; model, firmware and
                    // the rest are filled in by the probe's answers.
                    ArrayList newDevices = new ArrayList();

                    for (int i = 0; i < pArray.Count; i++)
                    {

                        ConnectedEventArgs args = new ConnectedEventArgs();
                        args.VidPid = "";
                        args.CPU = "";
                        args.WindowsPrinterName = pArray[i].ToString();
                        args.Model = "";
                        newDevices.Add(args);
                    }

                    // Skips the rebuild when the new list has the same length and the same names
                    // in the same order, e.g. [A, B] then [A, B]; [A, B] then [B, A] rebuilds. Two
                    // empty lists never reach the return, because the loop body does not run, so
                    // an empty scan always shows the no-printer message.
                    if ((SaveUSBDevices != null) && (SaveUSBDevices.Count == newDevices.Count))
                    {
                        for (int i = 0; i < SaveUSBDevices.Count; i++)
                        {
                            if (((ConnectedEventArgs)SaveUSBDevices[i]).WindowsPrinterName != ((ConnectedEventArgs)newDevices[i]).WindowsPrinterName)
                            {
                                break;
                            }
                            else
                            {
                                if (i == SaveUSBDevices.Count - 1)
                                {
                                    return;
                                }
                            }
                        }
                    }
                    SaveUSBDevices = newDevices;
                        
                    // Update repaints the emptied list at once, before the wait cursor appears and
                    // the probe begins filling it.
                    printersListView.Items.Clear();
                    printersListView.Update();

                    if (newDevices.Count != 0)
                    {
                        this.Cursor = Cursors.WaitCursor;

                        _nConnectedEventCnt = 0;
                        AutoConnectStart(newDevices);
                    }
                    else
                    {
                        Quabedor.Shared.Images.MultiIcon m = new Quabedor.Shared.Images.MultiIcon("SearchFinished");

                        AutoConnectStop();
                        this.Cursor = Cursors.Default;
                        Icon i = m.buildIcon(2);
                        findPictureBox.Image = i.ToBitmap();
     
                        // With nothing to probe, no ConnectedEvent will ever arrive, so the
                        // finished icon and message are shown here instead of in ConnectedEvent.
                        CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("AutoConnect_ConnectedEvent_statusLabelNoPrinterFound"), Quabedor.Shared.AppCfg.Globals.GetString("APWizard_MsgTitle_APW"), "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));

                    }
                }
            }
        }

        private void AutoConnectStart(ArrayList pArray)
        {
            // Stopping first guarantees only one probe is subscribed at a time and invalidates
            // answers still queued from the previous run.
            AutoConnectStop();

            _autoconnect = new USBAutoConnect(pArray);
            _autoconnect.ConnectedEvent += new ConnectedEventHandler(_autoconnect_ConnectedEvent);
            _autoconnect.Run();
        }

        private void AutoConnectStop()
        {
            // Incremented before anything else, so a callback already waiting in BeginInvoke
            // compares unequal and is discarded.
            _nProbeRun++;
            if (_autoconnect != null)
            {
                // Unsubscribing before Dispose keeps any event raised during disposal from
                // reaching this page.
                _autoconnect.ConnectedEvent -= new ConnectedEventHandler(_autoconnect_ConnectedEvent);
                _autoconnect.Dispose();
                _autoconnect = null;
            }
        }

        private delegate void ConnectedEventDelegate(object sender, ConnectedEventArgs e);
        private void _autoconnect_ConnectedEvent(object sender, ConnectedEventArgs e)
        {
            if (InvokeRequired)
            {
                ConnectedEventDelegate d = new ConnectedEventDelegate(ConnectedEvent);
                // The run number is taken when the answer arrives on the worker thread and checked
                // again when it runs on the UI thread. For example, if Back is pressed between the
                // two, the run differs and the row is not added.
                int run = _nProbeRun;
                BeginInvoke((MethodInvoker)delegate
                {
                    if (run == _nProbeRun)
                    {
                        d(sender, e);
                    }
                });
            }
            else
            {
                ConnectedEvent(sender, e);
            }
        }

        /// <summary>
        /// Every answer counts toward completion, even a failed connection or firmware without USB
        /// support, so the search still finishes when some printers are left out.
        /// </summary>
        private void ConnectedEvent(object sender, ConnectedEventArgs e)
        {
            _nConnectedEventCnt++;
            if (e.Connected)
            {
                USBEnabled usb = new USBEnabled(e.Firmware);
                if (usb.Enabled)
                {
                    printersListView.Items.Add(new ListViewItem(new string[] { e.Model, e.Firmware, e.WindowsPrinterName }));
                    // The row's Tag holds a copy of the answer; OnWizardNext reads the selected
                    // printer's details back from it.
                    printersListView.Items[printersListView.Items.Count - 1].Tag = new ConnectedEventArgs(e);
                }
            }
            // Completion is reached when the count equals the number of devices handed to the
            // probe, e.g. three registered printers end the search on the third answer, whatever
            // their outcome.
            if (SaveUSBDevices.Count == _nConnectedEventCnt)
            {
                this.Cursor = Cursors.Default;
                Quabedor.Shared.Images.MultiIcon m = new Quabedor.Shared.Images.MultiIcon("SearchFinished");

                Icon i = m.buildIcon(2);
                findPictureBox.Image = i.ToBitmap();
 
                if (printersListView.Items.Count == 0)
                {
                    CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("AutoConnect_ConnectedEvent_statusLabelNoPrinterFound"), Quabedor.Shared.AppCfg.Globals.GetString("APWizard_MsgTitle_APW"), "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                }
            }
        }

        /// <summary>
        /// Returning null leaves the wizard on this page; a page name moves it there.
        /// </summary>
        protected override string OnWizardNext()
        {
            cancelManagedDevice = false;
            ConnectedEventArgs e = null;
            AutoConnectStop();

            ListView.SelectedIndexCollection SelectedIndex = printersListView.SelectedIndices;

            // MultiSelect is off, so at most one index is present and e ends as that row's data or
            // stays null.
            foreach (int i in SelectedIndex)
            {
                Globals.ConnectionType = CommType.USB;
                
                e = (ConnectedEventArgs)(printersListView.Items[i].Tag);

            }           

            if (e == null)
            {
                return null;
            }
            Globals.LastPage = Name;
            Globals.DeviceId = e.SerialNo;
            Globals.Model = e.Model;
            Globals.Language = e.Language;
            Globals.Firmware = e.Firmware;

            Globals.SelectedPrinter = new SelectedPrinterInfo();
            try
            {
                bool status = false;
                // A serial number found among Globals.Signatures means the device is already
                // managed; the dialog's "1" answer keeps going with ManagedDevice set, and any
                // other answer stays on this page with only Back enabled.
                foreach (string s in Globals.Signatures)
                {
                    if (Globals.DeviceId == s)
                    {
                        string q = Quabedor.Shared.AppCfg.Globals.GetString("AutoCOnnect_OnWizardNext_Msg_Already_Managed") + "\n" + Quabedor.Shared.AppCfg.Globals.GetString("AutoCOnnect_OnWizardNext_Msg_WouldYouLikeToCOnnect");
                        string response = CustomMessageBox2.ShowBox(this, q, Quabedor.Shared.AppCfg.Globals.GetString("AutoCOnnect_OnWizardNext_Msg_Already_Managed"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Cancel"));
                        if (response == "1")
                        {
                            status = true;
                        }
                        else
                        {
                            cancelManagedDevice = true;
                            Wizard.SetWizardButtons(WizardButton.Back);
                            return null;
                        }
                    }
                }
                Globals.SelectedPrinter.Firmware = e.Firmware;
                Globals.SelectedPrinter.Model = e.Model;
                Globals.SelectedPrinter.DeviceInfo = new DeviceInfo();
                ((DeviceInfo)Globals.SelectedPrinter.DeviceInfo).Firmware = e.Firmware;
                ((DeviceInfo)Globals.SelectedPrinter.DeviceInfo).Model = e.Model;
                ((DeviceInfo)Globals.SelectedPrinter.DeviceInfo).DeviceId = e.SerialNo;
                // The Tag object itself is changed here, so the blanked VidPid and CPU also stay
                // on the selected row.
                e.VidPid = "";
                e.CPU = "";
                Globals.SelectedPrinter.ConnectionInfo = new USBInfo(e.WindowsPrinterName);
                ((USBInfo)Globals.SelectedPrinter.ConnectionInfo).CPU = e.CPU;
                ((USBInfo)Globals.SelectedPrinter.ConnectionInfo).VidPid = e.VidPid;
                Globals.LastPage = Name;
                Globals.SelectedPrinter.ManagedDevice = status;
                Globals.SelectedPrinter.Signature = Globals.DeviceId;
                m_NextPage = "FinishedPage";
                return m_NextPage;
            }
            catch (Exception ex)
            {
                // Any failure while filling Globals.SelectedPrinter keeps the wizard on this page
                // after reporting the exception text.
                CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("USBPrinterModel_OnWizardNext_Exception (" + ex.Message + ")."), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                return null;
            }
        }

        protected override string OnWizardBack()
        {
            cancelManagedDevice = false;
            AutoConnectStop();
            // Clearing the saved list ensures that coming back to this page rebuilds the view
            // rather than matching the old names and keeping a stale, half-probed list.
            SaveUSBDevices = null;
            return m_LastPage;
        }

        /// <summary>
        /// Runs on each entry to the page, so labels are re-localised and the scan repeated every
        /// time unless a managed-device prompt was just declined.
        /// </summary>
        private void PrinterModel_Enter(object sender, System.EventArgs e)
        {
            if (!cancelManagedDevice)
            {
                m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_USB");
                m_subtitleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_SelectUSB");
                ModelCol.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_Model");
                FirmwareCol.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_Firmware");
                WindowsPrinterNameCol.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_PrinterName");
                // A scan stopped by leaving the page is run again when the page is entered.
                if (_autoconnect == null && SaveUSBDevices != null && SaveUSBDevices.Count != 0)
                    SaveUSBDevices = null;
                CreatePrinterList();
            }
            // If the last page equals the page this one moved forward to, the user came back from
            // it, so Globals.LastPage is restored to the page before this one; otherwise the
            // arrival page is remembered as the Back target.
            if (Name != Globals.LastPage)
            {
                if (Globals.LastPage != m_NextPage)
                {
                    m_LastPage = Globals.LastPage;
                }
                else
                {
                    Globals.LastPage = m_LastPage;
                }
            }
            // Next is offered only while a row is selected; the same rule is applied on every
            // selection change below.
            if (printersListView.SelectedItems.Count != 0)
            {
                Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
            }
            else
            {
                Wizard.SetWizardButtons(WizardButton.Back);
            }
        }

        private void printersListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (printersListView.SelectedItems.Count != 0)
            {
                Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
            }
            else
            {
                Wizard.SetWizardButtons(WizardButton.Back);
            }
        }
    }
}
