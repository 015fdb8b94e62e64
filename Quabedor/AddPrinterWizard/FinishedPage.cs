/*
 * Last wizard page, which sums up the printer chosen on earlier pages and hands it to the host on
 * Finish. On Enter it records which page led here and shows the device image if there is one. It
 * then fills the info label with fields that depend on Globals.ConnectionType. Finish closes the
 * wizard and copies the selection from Globals.SelectedPrinter into AddDeviceEventArgs. It passes
 * these to MainForm.AddDevice, which blocks until the host's handler returns. Back returns to the
 * recorded page, except after AutoConnect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.WizardTemplate;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for FinishedPage.
	/// </summary>
	public class FinishedPage : ExteriorWizardPage
	{
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label infoline1Label;
		private System.Windows.Forms.Label finishLabel;
		private System.Windows.Forms.GroupBox printerGroupBox;
		private System.Windows.Forms.PictureBox printerPictureBox;
		private System.Windows.Forms.Label printerinfoLabel;
		/// <summary>
		/// Name of the page to return to on Back, captured in FinishedPage_Enter.
		/// </summary>
		private string m_LastPage = "";	
		private string m_NextPage = "";
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FinishedPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();		
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FinishedPage));
			this.infoline1Label = new System.Windows.Forms.Label();
			this.finishLabel = new System.Windows.Forms.Label();
			this.printerGroupBox = new System.Windows.Forms.GroupBox();
			this.printerPictureBox = new System.Windows.Forms.PictureBox();
			this.printerinfoLabel = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.printerGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Size = new System.Drawing.Size(350, 39);
			this.m_titleLabel.Text = "Completing the Add Printer Wizard";
			// 
			// m_watermarkPicture
			// 
			this.m_watermarkPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_watermarkPicture.Image")));
			this.m_watermarkPicture.Name = "m_watermarkPicture";
			// 
			// infoline1Label
			// 
			this.infoline1Label.Location = new System.Drawing.Point(170, 65);
			this.infoline1Label.Name = "infoline1Label";
			this.infoline1Label.Size = new System.Drawing.Size(342, 31);
			this.infoline1Label.TabIndex = 2;
			this.infoline1Label.Text = "You have selected to add the following printer:";
			// 
			// finishLabel
			// 
			this.finishLabel.Location = new System.Drawing.Point(170, 288);
			this.finishLabel.Name = "finishLabel";
			this.finishLabel.Size = new System.Drawing.Size(374, 24);
			this.finishLabel.TabIndex = 5;
			this.finishLabel.Text = "To add this printer and close the wizard, click Finish.";
			// 
			// printerGroupBox
			// 
			this.printerGroupBox.Controls.Add(this.printerPictureBox);
			this.printerGroupBox.Controls.Add(this.printerinfoLabel);
			this.printerGroupBox.Location = new System.Drawing.Point(176, 104);
			this.printerGroupBox.Name = "printerGroupBox";
			this.printerGroupBox.Size = new System.Drawing.Size(328, 152);
			this.printerGroupBox.TabIndex = 8;
			this.printerGroupBox.TabStop = false;
			this.printerGroupBox.Text = "Printer Information";
			// 
			// printerPictureBox
			// 
			this.printerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("printerPictureBox.Image")));
			this.printerPictureBox.Location = new System.Drawing.Point(200, 16);
			this.printerPictureBox.Name = "printerPictureBox";
			this.printerPictureBox.Size = new System.Drawing.Size(120, 100);
			this.printerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.printerPictureBox.TabIndex = 18;
			this.printerPictureBox.TabStop = false;
			// 
			// printerinfoLabel
			// 
			this.printerinfoLabel.Location = new System.Drawing.Point(16, 24);
			this.printerinfoLabel.Name = "printerinfoLabel";
			this.printerinfoLabel.Size = new System.Drawing.Size(176, 120);
			this.printerinfoLabel.TabIndex = 14;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.TabIndex = 0;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(0, 0);
			this.label8.Name = "label8";
			this.label8.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(0, 0);
			this.label9.Name = "label9";
			this.label9.TabIndex = 0;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(0, 0);
			this.label11.Name = "label11";
			this.label11.TabIndex = 0;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(0, 0);
			this.label15.Name = "label15";
			this.label15.TabIndex = 0;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(0, 0);
			this.label16.Name = "label16";
			this.label16.TabIndex = 0;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(0, 0);
			this.label14.Name = "label14";
			this.label14.TabIndex = 0;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(0, 0);
			this.label13.Name = "label13";
			this.label13.TabIndex = 0;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(0, 0);
			this.label12.Name = "label12";
			this.label12.TabIndex = 0;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(0, 0);
			this.label10.Name = "label10";
			this.label10.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(0, 0);
			this.label5.Name = "label5";
			this.label5.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.TabIndex = 0;
			// 
			// FinishedPage
			// 
			this.Controls.Add(this.printerGroupBox);
			this.Controls.Add(this.finishLabel);
			this.Controls.Add(this.infoline1Label);
			this.Name = "FinishedPage";
			this.Size = new System.Drawing.Size(560, 320);
			this.Load += new System.EventHandler(this.FinishedPage_Load);
			this.Enter += new System.EventHandler(this.FinishedPage_Enter);
			this.Controls.SetChildIndex(this.infoline1Label, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			this.Controls.SetChildIndex(this.finishLabel, 0);
			this.Controls.SetChildIndex(this.printerGroupBox, 0);
			this.printerGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// OnSetActive
		/// </summary>
		/// <returns>true</returns>
		protected override bool OnSetActive() 
		{
			// If the base class refuses activation, the page reports failure without changing the
			// buttons.
			if (!base.OnSetActive()) 
			{
				return false;
			}

			// Only Back and Finish are enabled here, since no page follows this one.
			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Finish);
			return true;
		}

		private void FinishedPage_Load(object sender, System.EventArgs e)
		{
		}

		protected override string OnWizardBack() 
		{
			// Restores Back and Next before leaving, because this page had replaced Next with
			// Finish.
			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			// After AutoConnect, Back skips that page and returns to SerialParameters; otherwise
			// it returns the page recorded on entry.
			if(Globals.LastPage == "AutoConnect")
			{
				return "SerialParameters";
			}
			else
			{
				return m_LastPage;	
			}
		}

		private void FinishedPage_Enter(object sender, System.EventArgs e)
		{
			// Runs only when arriving from another page: if Globals.LastPage is "NetworkType" and
			// m_NextPage is still empty, m_LastPage becomes "NetworkType", and Back later returns
			// there.
			if(this.Name != Globals.LastPage)
			{
				if(Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_NextPage;
				}

			}
			// Keeps the designer's picture when the device has no image of its own;
			// SelectedPrinter must already be set, or this line throws.
			if(Globals.SelectedPrinter.DeviceInfo.Image != null)
			{
				printerPictureBox.Image = Globals.SelectedPrinter.DeviceInfo.Image;
			}

			// Each case casts ConnectionInfo to the type for that connection kind, so a mismatch
			// throws InvalidCastException; a CommType with no case leaves the label text
			// unchanged.
			switch(Globals.ConnectionType)
			{
				case CommType.Network:
					NetworkInfo networkInfo = (NetworkInfo)Globals.SelectedPrinter.ConnectionInfo;
					printerinfoLabel.Text = "Name: " + Globals.SelectedPrinter.NetworkName + "\nIP Address: " + networkInfo.IPAddress + "\nModel: " + Globals.SelectedPrinter.DeviceInfo.Model + "\nLanguage: " 
						+ Globals.SelectedPrinter.DeviceInfo.Firmware;
					break;
				case CommType.Serial:
					SerialInfo serialInfo = (SerialInfo)Globals.SelectedPrinter.ConnectionInfo;
					printerinfoLabel.Text = "Model: " + Globals.SelectedPrinter.DeviceInfo.Model + "\nFirmware: " + Globals.SelectedPrinter.DeviceInfo.Firmware + "\nPort: COM" + serialInfo.CommPort.ToString()
						+ "\nBaudrate: " + serialInfo.BaudRate.ToString() + "\nData bits: " + serialInfo.DataBits.ToString() + "\nParity: " + serialInfo.Parity.ToString() + "\nStop bits: " + serialInfo.StopBits.ToString() 
						+ "\nHandshake: " + serialInfo.FlowControl.ToString();
					break;
				// No connection object is read for a disconnected printer, only its model and
				// firmware.
				case CommType.Disconnected:
					printerinfoLabel.Text = "Disconnected Printer" + "\nModel: " + Globals.SelectedPrinter.DeviceInfo.Model +
						"\nFirmware: " + Globals.SelectedPrinter.DeviceInfo.Firmware;
					break;
				case CommType.Parallel:
					ParallelInfo parallelInfo = (ParallelInfo)Globals.SelectedPrinter.ConnectionInfo;
					printerinfoLabel.Text = "Name: " + parallelInfo.WindowsPrinterName + "\r\nModel: " + Globals.SelectedPrinter.DeviceInfo.Model + "\nFirmware: " + Globals.SelectedPrinter.DeviceInfo.Firmware;
					break;
				case CommType.USB:
				{
					string winPrinterName = ((USBInfo)Globals.SelectedPrinter.ConnectionInfo).WindowsPrinterName;
					printerinfoLabel.Text = "Name: " + winPrinterName + "\nModel: " + Globals.SelectedPrinter.DeviceInfo.Model + "\nLanguage: " + Globals.SelectedPrinter.DeviceInfo.Firmware;
					break;
				}
			}
		}

		protected override bool OnWizardFinish()
		{
			try
			{
				// Shows the wait cursor on the hosting control while the add runs; the finally
				// block restores it even if AddDevice throws.
				this.Parent.Cursor = Cursors.WaitCursor;
				Wizard.SetWizardButtons(WizardButton.Finish | (WizardButton)0x10000000);

				// Every case closes the wizard first and then calls MainForm.AddDevice, which
				// keeps pumping messages until the host's handler completes.
				switch(Globals.ConnectionType)
				{
					case CommType.Network:
						ParentForm.Close();
						AddDeviceEventArgs networkArgs = new AddDeviceEventArgs();
						networkArgs.ConnectionInfo = Globals.SelectedPrinter.ConnectionInfo;
						networkArgs.DeviceInfo = Globals.SelectedPrinter.DeviceInfo;
						networkArgs.ManagedDevice = Globals.SelectedPrinter.ManagedDevice;
						networkArgs.Signature = Globals.SelectedPrinter.Signature;
						MainForm.AddDevice(networkArgs);
						break;
					case CommType.Serial:
						ParentForm.Close();
						AddDeviceEventArgs serialArgs = new AddDeviceEventArgs();
						serialArgs.ConnectionInfo = Globals.SelectedPrinter.ConnectionInfo;
						serialArgs.DeviceInfo = Globals.SelectedPrinter.DeviceInfo;
						serialArgs.ManagedDevice = Globals.SelectedPrinter.ManagedDevice;
						serialArgs.Signature = Globals.SelectedPrinter.Signature;
						MainForm.AddDevice(serialArgs);
						break;
					case CommType.Disconnected:
						ParentForm.Close();
						AddDeviceEventArgs disconnectedArgs = new AddDeviceEventArgs();
						disconnectedArgs.DeviceInfo = Globals.SelectedPrinter.DeviceInfo;
						// A disconnected printer gets a new DisconnectedInfo as its connection and
						// carries no ManagedDevice or Signature.
						DisconnectedInfo disconnectedInfo = new DisconnectedInfo();
						disconnectedArgs.ConnectionInfo = (IConnectionInfo)disconnectedInfo;
						MainForm.AddDevice(disconnectedArgs);
						break;
					case CommType.USB:
						ParentForm.Close();
						AddDeviceEventArgs usbArgs = new AddDeviceEventArgs();
						usbArgs.ConnectionInfo = Globals.SelectedPrinter.ConnectionInfo;
						usbArgs.DeviceInfo = Globals.SelectedPrinter.DeviceInfo;
						usbArgs.ManagedDevice = Globals.SelectedPrinter.ManagedDevice;
						usbArgs.Signature = Globals.SelectedPrinter.Signature;
						MainForm.AddDevice(usbArgs);
						break;
					case CommType.Parallel:
						ParentForm.Close();
						AddDeviceEventArgs parallelArgs = new AddDeviceEventArgs();
						parallelArgs.ConnectionInfo = Globals.SelectedPrinter.ConnectionInfo;
						parallelArgs.DeviceInfo = Globals.SelectedPrinter.DeviceInfo;
						parallelArgs.ManagedDevice = Globals.SelectedPrinter.ManagedDevice;
						parallelArgs.Signature = Globals.SelectedPrinter.Signature;
						MainForm.AddDevice(parallelArgs);
						break;
				}

				// Returns true whichever branch ran, including a CommType with no case, where
				// nothing is added.
				return true;
			}
			finally
			{
				this.Parent.Cursor = Cursors.Default;
			}
		}


	}
}
