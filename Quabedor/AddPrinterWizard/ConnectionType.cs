/*
 * Shows a wizard page where the user picks how the printer is connected, stores the choice in
 * Globals.ConnectionType and returns the name of the next page. Load replaces the designer images
 * with generated icons, selects the network option and creates a WMI watcher for device-change
 * events. Each Enter records the page the user came from, lays out and shows the options, and
 * starts the watcher; Leave detaches and stops it. Every device change re-runs the layout on the
 * UI thread, and the parallel option is shown only while a matching printer sits on an LPT port.
 * Globals.LastPage, m_LastPage and m_NextPage together decide where Back and Next lead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;
using Quabedor.Discovery;
using Quabedor.Shared;
using System.Management;
using System.Threading;

namespace Quabedor.AddPrinterWizard
{
	public class ConnectionType : InteriorWizardPage
	{
		private System.Windows.Forms.RadioButton networkRadioButton;
		private System.Windows.Forms.RadioButton serialRadioButton;
		private System.Windows.Forms.RadioButton disconnectedRadioButton;
		private System.Windows.Forms.PictureBox disconnectedPictureBox;
		private System.Windows.Forms.PictureBox serialPictureBox;
		private System.Windows.Forms.PictureBox networkPictureBox;
		private System.Windows.Forms.RadioButton usbRadioButton;
		private System.Windows.Forms.PictureBox usbPictureBox;
		private System.Windows.Forms.PictureBox parallelPictureBox;
		private System.Windows.Forms.RadioButton parallelRadioButton;
		private System.ComponentModel.IContainer components;

		public ConnectionType()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The watcher is disposed along with the designer components, but only on the disposing
		/// path.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The watcher is null if the page never loaded or if creating it failed in Load.
			if (disposing && watcher != null)
			{
				watcher.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Every option control starts hidden, so nothing shows until DisplayConnectionTypes has
		/// placed it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionType));
			this.networkRadioButton = new System.Windows.Forms.RadioButton();
			this.serialRadioButton = new System.Windows.Forms.RadioButton();
			this.disconnectedRadioButton = new System.Windows.Forms.RadioButton();
			this.disconnectedPictureBox = new System.Windows.Forms.PictureBox();
			this.serialPictureBox = new System.Windows.Forms.PictureBox();
			this.networkPictureBox = new System.Windows.Forms.PictureBox();
			this.usbRadioButton = new System.Windows.Forms.RadioButton();
			this.usbPictureBox = new System.Windows.Forms.PictureBox();
			this.parallelPictureBox = new System.Windows.Forms.PictureBox();
			this.parallelRadioButton = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.disconnectedPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serialPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.networkPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.usbPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parallelPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Connection Type";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select how your printer is connected.";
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
			// networkRadioButton
			// 
			this.networkRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.networkRadioButton.Location = new System.Drawing.Point(92, 65);
			this.networkRadioButton.Name = "networkRadioButton";
			this.networkRadioButton.Size = new System.Drawing.Size(420, 43);
			this.networkRadioButton.TabIndex = 4;
			this.networkRadioButton.TabStop = true;
			this.networkRadioButton.Text = "Network\n      Your printer is or will be connected to the network.  If it is not\n      configured for the network, you will be guided through the process.  ";
			this.networkRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.networkRadioButton.Visible = false;
			this.networkRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
			// 
			// serialRadioButton
			// 
			this.serialRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.serialRadioButton.Location = new System.Drawing.Point(92, 115);
			this.serialRadioButton.Name = "serialRadioButton";
			this.serialRadioButton.Size = new System.Drawing.Size(424, 43);
			this.serialRadioButton.TabIndex = 5;
			this.serialRadioButton.TabStop = true;
			this.serialRadioButton.Text = "Serial\n      Your printer is connected locally to your PC using a serial cable.";
			this.serialRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.serialRadioButton.Visible = false;
			this.serialRadioButton.CheckedChanged += new System.EventHandler(this.serialRadioButton_CheckedChanged);
			// 
			// disconnectedRadioButton
			// 
			this.disconnectedRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.disconnectedRadioButton.Location = new System.Drawing.Point(92, 265);
			this.disconnectedRadioButton.Name = "disconnectedRadioButton";
			this.disconnectedRadioButton.Size = new System.Drawing.Size(470, 43);
			this.disconnectedRadioButton.TabIndex = 7;
			this.disconnectedRadioButton.TabStop = true;
			this.disconnectedRadioButton.Text = "Disconnected\n      Your printer is not available now, but you want to preconfigure it and\n      connect it later.";
			this.disconnectedRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.disconnectedRadioButton.Visible = false;
			this.disconnectedRadioButton.CheckedChanged += new System.EventHandler(this.disconnectedRadioButton_CheckedChanged);
			// 
			// disconnectedPictureBox
			// 
			this.disconnectedPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.disconnectedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("disconnectedPictureBox.Image")));
			this.disconnectedPictureBox.Location = new System.Drawing.Point(28, 261);
			this.disconnectedPictureBox.Name = "disconnectedPictureBox";
			this.disconnectedPictureBox.Size = new System.Drawing.Size(50, 50);
			this.disconnectedPictureBox.TabIndex = 14;
			this.disconnectedPictureBox.TabStop = false;
			this.disconnectedPictureBox.Visible = false;
			// 
			// serialPictureBox
			// 
			this.serialPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.serialPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("serialPictureBox.Image")));
			this.serialPictureBox.Location = new System.Drawing.Point(28, 111);
			this.serialPictureBox.Name = "serialPictureBox";
			this.serialPictureBox.Size = new System.Drawing.Size(50, 50);
			this.serialPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.serialPictureBox.TabIndex = 13;
			this.serialPictureBox.TabStop = false;
			this.serialPictureBox.Visible = false;
			// 
			// networkPictureBox
			// 
			this.networkPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.networkPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("networkPictureBox.Image")));
			this.networkPictureBox.Location = new System.Drawing.Point(28, 61);
			this.networkPictureBox.Name = "networkPictureBox";
			this.networkPictureBox.Size = new System.Drawing.Size(50, 50);
			this.networkPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.networkPictureBox.TabIndex = 12;
			this.networkPictureBox.TabStop = false;
			this.networkPictureBox.Visible = false;
			// 
			// usbRadioButton
			// 
			this.usbRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.usbRadioButton.Location = new System.Drawing.Point(92, 215);
			this.usbRadioButton.Name = "usbRadioButton";
			this.usbRadioButton.Size = new System.Drawing.Size(424, 43);
			this.usbRadioButton.TabIndex = 6;
			this.usbRadioButton.TabStop = true;
			this.usbRadioButton.Text = "USB\n      Your printer is connected locally to your PC using a USB cable.";
			this.usbRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.usbRadioButton.Visible = false;
			this.usbRadioButton.CheckedChanged += new System.EventHandler(this.usbRadioButton_CheckedChanged);
			// 
			// usbPictureBox
			// 
			this.usbPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.usbPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("usbPictureBox.Image")));
			this.usbPictureBox.Location = new System.Drawing.Point(28, 211);
			this.usbPictureBox.Name = "usbPictureBox";
			this.usbPictureBox.Size = new System.Drawing.Size(50, 50);
			this.usbPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.usbPictureBox.TabIndex = 16;
			this.usbPictureBox.TabStop = false;
			this.usbPictureBox.Visible = false;
			this.usbPictureBox.WaitOnLoad = true;
			// 
			// parallelPictureBox
			// 
			this.parallelPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.parallelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("parallelPictureBox.Image")));
			this.parallelPictureBox.Location = new System.Drawing.Point(28, 161);
			this.parallelPictureBox.Name = "parallelPictureBox";
			this.parallelPictureBox.Size = new System.Drawing.Size(50, 50);
			this.parallelPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.parallelPictureBox.TabIndex = 18;
			this.parallelPictureBox.TabStop = false;
			this.parallelPictureBox.Visible = false;
			this.parallelPictureBox.WaitOnLoad = true;
			// 
			// parallelRadioButton
			// 
			this.parallelRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.parallelRadioButton.Location = new System.Drawing.Point(92, 165);
			this.parallelRadioButton.Name = "parallelRadioButton";
			this.parallelRadioButton.Size = new System.Drawing.Size(424, 43);
			this.parallelRadioButton.TabIndex = 17;
			this.parallelRadioButton.TabStop = true;
			this.parallelRadioButton.Text = "Parallel\n      Your printer is connected locally to your PC using a parallel cable.";
			this.parallelRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.parallelRadioButton.Visible = false;
			this.parallelRadioButton.CheckedChanged += new System.EventHandler(this.parallelRadioButton_CheckedChanged);
			// 
			// ConnectionType
			// 
			this.Controls.Add(this.parallelPictureBox);
			this.Controls.Add(this.parallelRadioButton);
			this.Controls.Add(this.usbPictureBox);
			this.Controls.Add(this.usbRadioButton);
			this.Controls.Add(this.disconnectedPictureBox);
			this.Controls.Add(this.serialPictureBox);
			this.Controls.Add(this.networkPictureBox);
			this.Controls.Add(this.disconnectedRadioButton);
			this.Controls.Add(this.serialRadioButton);
			this.Controls.Add(this.networkRadioButton);
			this.Name = "ConnectionType";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.ConnectionType_Load);
			this.Leave += new System.EventHandler(this.ConnectionType_Leave);
			this.Enter += new System.EventHandler(this.ConnectionType_Enter);
			this.Controls.SetChildIndex(this.networkRadioButton, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.serialRadioButton, 0);
			this.Controls.SetChildIndex(this.disconnectedRadioButton, 0);
			this.Controls.SetChildIndex(this.networkPictureBox, 0);
			this.Controls.SetChildIndex(this.serialPictureBox, 0);
			this.Controls.SetChildIndex(this.disconnectedPictureBox, 0);
			this.Controls.SetChildIndex(this.usbRadioButton, 0);
			this.Controls.SetChildIndex(this.usbPictureBox, 0);
			this.Controls.SetChildIndex(this.parallelRadioButton, 0);
			this.Controls.SetChildIndex(this.parallelPictureBox, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.disconnectedPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serialPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.networkPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.usbPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parallelPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #region Event handlers

        /// <summary>
        /// For each of the five picture boxes, icon index 2 is built from a named MultiIcon and
        /// converted to a bitmap, then the icon is freed.
        /// </summary>
        private void ConnectionType_Load(object sender, System.EventArgs e)
		{
            Shared.Images.MultiIcon icons = new Shared.Images.MultiIcon("NetworkWiz");
            Icon icon = icons.buildIcon(2);
            System.Drawing.Image old = this.networkPictureBox.Image;
            this.networkPictureBox.Image = icon.ToBitmap();
            icon.Dispose();
            // The old image is disposed only after the control holds the new bitmap, so the
            // control never points at a disposed image.
            if (old != null) old.Dispose();

            icons = new Shared.Images.MultiIcon("Serial");
            icon = icons.buildIcon(2);
            old = this.serialPictureBox.Image;
            this.serialPictureBox.Image = icon.ToBitmap();
            icon.Dispose();
            if (old != null) old.Dispose();

            icons = new Shared.Images.MultiIcon("Parallel");
            icon = icons.buildIcon(2);
            old = this.parallelPictureBox.Image;
            this.parallelPictureBox.Image = icon.ToBitmap();
            icon.Dispose();
            if (old != null) old.Dispose();

            icons = new Shared.Images.MultiIcon("USB");
            icon = icons.buildIcon(2);
            old = this.usbPictureBox.Image;
            this.usbPictureBox.Image = icon.ToBitmap();
            icon.Dispose();
            if (old != null) old.Dispose();

            icons = new Shared.Images.MultiIcon("Disconnected");
            icon = icons.buildIcon(2);
            old = this.disconnectedPictureBox.Image;
            this.disconnectedPictureBox.Image = icon.ToBitmap();
            icon.Dispose();
            if (old != null) old.Dispose();

            // Selecting network raises its CheckedChanged handler, which enables Back and Next.
            this.networkRadioButton.Checked = true;

            // Any failure is swallowed and leaves the watcher null; the try block in Enter then
            // swallows the resulting exception as well.
            try
            {
                WqlEventQuery deviceInsert = new WqlEventQuery("Select * from Win32_DeviceChangeEvent");
                watcher = new ManagementEventWatcher(deviceInsert);
            }
            catch (Exception)
            {
            }
		}

        /// <summary>
        /// This function arranges and shows the available connection types.  There
        /// are two sets of location values; one for when a printer on LPT is found and
        /// one for when it is not.
        /// </summary>
        private void DisplayConnectionTypes()
        {
            // Serializes calls that come from the watcher thread and from the UI thread.
            lock (this)
            {
                // We need to make sure we run this thread within our parent's context
                if (this.InvokeRequired)
                {
                    DisplayConnectionTypesDelegate d = new DisplayConnectionTypesDelegate(this.DisplayConnectionTypes);

                    // BeginInvoke queues the call and returns at once, so the watcher thread does
                    // not wait on the UI; the queued call takes the else branch later on the UI
                    // thread.
                    this.BeginInvoke(d);
                }
                else
                {
                    bool foundLPT = false;

                    // Check to see if there is an Intermec Printer connected on LPT
                    WindowsPrinters.ManagementObjectSearcher searcher =
                        new WindowsPrinters.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Printer");

                    // The loop stops at the first printer whose driver name starts with the fixed
                    // prefix and whose port name starts with "LPT".
                    foreach (WindowsPrinters.ManagementObject queryObj in searcher.Get())
                    {
                        if (queryObj["DriverName"].ToString().StartsWith("Intermec PF8")
                            && queryObj["PortName"].ToString().StartsWith("LPT"))
                        {
                            foundLPT = true;
                            break;
                        }
                    }


                    // With such a printer there are five rows 50 px apart: icons at y = 66, 116,
                    // 166, 216, 266, with each radio button 5 px lower.
                    if (foundLPT)
                    {
                        this.networkPictureBox.Location = new Point(28, 66);
                        this.serialPictureBox.Location = new Point(28, 116);
                        this.parallelPictureBox.Location = new Point(28, 166);
                        this.usbPictureBox.Location = new Point(28, 216);
                        this.disconnectedPictureBox.Location = new Point(28, 266);
                        this.networkRadioButton.Location = new Point(92, 71);
                        this.serialRadioButton.Location = new Point(92, 121);
                        this.parallelRadioButton.Location = new Point(92, 171);
                        this.usbRadioButton.Location = new Point(92, 221);
                        this.disconnectedRadioButton.Location = new Point(92, 271);
                    }
                    else
                    {
                        // Without it there are four rows 60 px apart in this order: network 71,
                        // serial 131, USB 191, disconnected 251. The parallel controls keep their
                        // old position but are hidden.
                        this.networkPictureBox.Location = new Point(28, 71);
                        this.serialPictureBox.Location = new Point(28, 131);
                        this.disconnectedPictureBox.Location = new Point(28, 251);
                        this.networkRadioButton.Location = new Point(92, 75);
                        this.serialRadioButton.Location = new Point(92, 135);
                        this.disconnectedRadioButton.Location = new Point(92, 255);
                        this.usbPictureBox.Location = new Point(28, 191);
                        this.usbRadioButton.Location = new Point(92, 195);
                    }

                    this.networkPictureBox.Visible = true;
                    this.serialPictureBox.Visible = true;
                    this.disconnectedPictureBox.Visible = true;
                    this.networkRadioButton.Visible = true;
                    this.serialRadioButton.Visible = true;
                    this.disconnectedRadioButton.Visible = true;
                    this.usbPictureBox.Visible = true;
                    this.usbRadioButton.Visible = true;
                    this.parallelPictureBox.Visible = foundLPT;
                    this.parallelRadioButton.Visible = foundLPT;
                    // If the parallel printer disappears while its option is checked, the
                    // selection falls back to network, so Next can never act on a hidden option.
                    if (!foundLPT && this.parallelRadioButton.Checked)
                        this.networkRadioButton.Checked = true;

                    // Forces an immediate repaint after the controls have moved.
                    this.Update();
                }
            }
        }

		#endregion

		#region Wizard implementation

		protected override string OnWizardBack()
		{
			// m_LastPage is the predecessor recorded in ConnectionType_Enter.
			return m_LastPage;
		}

		protected override String OnWizardNext()
		{
			// The page writes its own name here so that the next page can tell where it came from.
			Globals.LastPage = this.Name;

			// Determine our next panel based on the states of the radio buttons

			if (networkRadioButton.Checked)
			{
				Globals.ConnectionType = CommType.Network;
				m_NextPage = "PrinterDetectionMethod";
			}
			else if (serialRadioButton.Checked)
			{
				Globals.ConnectionType = CommType.Serial;
				m_NextPage = "SerialParameters";
			}
			else if (disconnectedRadioButton.Checked)
			{
				Globals.ConnectionType = CommType.Disconnected;
				m_NextPage = "PrinterModel";
			}
            else if (usbRadioButton.Checked)
            {
                Globals.ConnectionType = CommType.USB;
                m_NextPage = "USBPrinterModel";
            }
            else if (parallelRadioButton.Checked)
            {
                Globals.ConnectionType = CommType.Parallel;
                m_NextPage = "ParallelPrinter";
            }

			// Return the name of the page we are going to
			return m_NextPage;
		}

		#endregion


        #region Local variables

        private string m_LastPage = "";
		private string m_NextPage = "";

        #endregion

        #region Event handlers

        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void networkRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Enable the back and next buttons
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
        }

        private void serialRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Enable the back and next buttons
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
        }

        private void disconnectedRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Enable the back and next buttons
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
        }

        //	This will get called when the control becomes visible
        private void ConnectionType_Enter(object sender, System.EventArgs e)
        {
            // Nothing is recorded when Globals.LastPage already names this page.
            if (this.Name != Globals.LastPage)
            {
                // Coming back from the page this one led to does not overwrite the predecessor.
                // Instead, Globals.LastPage is restored to it. Example: entered from "Welcome", so
                // m_LastPage = "Welcome"; after Next to "SerialParameters", re-entering with
                // LastPage = "SerialParameters" resets Globals.LastPage to "Welcome".
                if (Globals.LastPage != m_NextPage)
                    m_LastPage = Globals.LastPage;
                else
                    Globals.LastPage = m_LastPage;
            }

            // Activate back and next buttons - we know enough to move forward
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);

            // Runs on every entry so the parallel option matches the printers installed now.
            DisplayConnectionTypes();

            try
            {
                // The handler is attached on each Enter and removed on each Leave, which keeps it
                // from being attached twice.
                this.watcher.EventArrived += new EventArrivedEventHandler(this.DiskEventArrived);
                this.watcher.Start();
            }
            catch (Exception )
            {
            }

        }

        #endregion

        private void usbRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Enable the back and next buttons
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
        }

        private void parallelRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Enable the back and next buttons
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
        }

        private delegate void ConnectedEventDelegate(object sender, ConnectedEventArgs e);
        /// <summary>
        /// Lets DisplayConnectionTypes marshal itself onto the UI thread with BeginInvoke.
        /// </summary>
        private delegate void DisplayConnectionTypesDelegate();

        //*****************************************************************************
        // Callback functions for device change events
        //*****************************************************************************

        private void DiskEventArrived(object sender, EventArrivedEventArgs e)
        {
            // Give the system time to register the device change
            Thread.Sleep(2000);

            // This runs on the watcher's thread for any device change, after a 2000 ms wait;
            // DisplayConnectionTypes then moves the work to the UI thread.
            DisplayConnectionTypes();
        }

        private void ConnectionType_Leave(object sender, System.EventArgs e)
        {
            if (watcher != null)
            {
                // Removing works with a new delegate instance because delegates compare equal by
                // target and method.
                this.watcher.EventArrived -= new EventArrivedEventHandler(this.DiskEventArrived);
                // Stopping the watcher means no layout refreshes happen while another wizard page
                // is showing.
                this.watcher.Stop();
            }
        }

        /// <summary>
        /// The watcher is created in Load, started in Enter, stopped in Leave and disposed in
        /// Dispose.
        /// </summary>
        private ManagementEventWatcher watcher;

    }
}
