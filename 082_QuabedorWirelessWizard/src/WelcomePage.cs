/*
 * Provides the first page of the wireless setup wizard. On load it copies the connected device's
 * wireless, security, certificate and IP settings from Globals.gobjDevice into the shared Globals
 * fields, and shows the printer's name, model, firmware and picture. When Next is pressed it
 * subscribes to the device's WWAsyncResultEvent and the shared ProgressManager, starts resultTimer
 * and names IPv4Settings as the next page. The event handler only sets _resultReceived on the UI
 * thread; the timer polls that flag, unsubscribes and moves the wizard to IPv4Settings.
 * TaskCleanup undoes the subscriptions and runs on later page exits and on disposal.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.Shared.Common;
using Quabedor.Shared.Common.Result;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Summary description for WelcomePage.
	/// </summary>
	public class WelcomePage : ExteriorWizardPage
	{
		/// <summary>
		/// Shared progress manager obtained in WelcomePage_Load; it stays null if loading fails
		/// before GetInstance, which is why TaskCleanup checks for null.
		/// </summary>
		ProgressManager		_pm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label firmwareLabel;
		private System.Windows.Forms.Label modelLabel;
		private System.Windows.Forms.Label nameLabel;
		/// <summary>
		/// Polls _resultReceived on the UI thread; InitializeComponent sets no Interval, so once
		/// OnWizardNext enables it, it ticks at the WinForms Timer default of 100 ms.
		/// </summary>
		private System.Windows.Forms.Timer resultTimer;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set by gobjDevice_WWAsyncResultEvent and read and cleared by resultTimer_Tick; both
		/// touch it on the UI thread because the handler reposts itself with BeginInvoke.
		/// </summary>
		bool _resultReceived;
		/// <summary>
		/// Makes OnKillActive skip TaskCleanup the first time the page is left and run it on every
		/// later exit.
		/// </summary>
		bool _firstTime = true;
		/// <summary>
		/// store the last page
		/// </summary>
		string m_LastPage = "";
		/// <summary>
		/// store the last page
		/// </summary>
		string m_NextPage = "";
		public WelcomePage()
		{
			// The designer assigns a watermark from the resource file, and the image loaded after
			// this call replaces it.
			InitializeComponent();

			// Load Watermark
			m_watermarkPicture.Image = Quabedor.Shared.Image.LoadImage("Wizard.png");
		}

		/// <summary>
		/// Clean up resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
					components.Dispose();
				// Drops the event subscriptions and aborts pending progress tasks, so the device
				// and progress manager stop calling into the disposed page.
				TaskCleanup();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomePage));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.firmwareLabel = new System.Windows.Forms.Label();
			this.modelLabel = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.resultTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Size = new System.Drawing.Size(374, 39);
			this.m_titleLabel.Text = "Welcome to the Wireless Setup Wizard";
			this.m_titleLabel.Click += new System.EventHandler(this.m_titleLabel_Click);
			// 
			// m_watermarkPicture
			// 
			this.m_watermarkPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_watermarkPicture.Image")));
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(176, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(352, 31);
			this.label1.TabIndex = 2;
			this.label1.Text = "This wizard will help you configure your printer\'s wireless network settings.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(176, 296);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(352, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "To continue, click Next.";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(0, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(100, 23);
			this.label11.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(0, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 23);
			this.label9.TabIndex = 0;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(0, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 23);
			this.label8.TabIndex = 0;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 23);
			this.label7.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(0, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 23);
			this.label6.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Controls.Add(this.firmwareLabel);
			this.groupBox1.Controls.Add(this.modelLabel);
			this.groupBox1.Controls.Add(this.nameLabel);
			this.groupBox1.Location = new System.Drawing.Point(176, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(373, 163);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Printer Information";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(194, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(130, 128);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 18;
			this.pictureBox1.TabStop = false;
			// 
			// firmwareLabel
			// 
			this.firmwareLabel.Location = new System.Drawing.Point(12, 63);
			this.firmwareLabel.Name = "firmwareLabel";
			this.firmwareLabel.Size = new System.Drawing.Size(175, 36);
			this.firmwareLabel.TabIndex = 16;
			this.firmwareLabel.Text = "Firmware: Fingerprint 8.30";
			this.firmwareLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// modelLabel
			// 
			this.modelLabel.Location = new System.Drawing.Point(12, 44);
			this.modelLabel.Name = "modelLabel";
			this.modelLabel.Size = new System.Drawing.Size(175, 25);
			this.modelLabel.TabIndex = 15;
			this.modelLabel.Text = "Model: PF4i";
			this.modelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(12, 18);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(175, 25);
			this.nameLabel.TabIndex = 14;
			this.nameLabel.Text = "Name: Logistics 1";
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// resultTimer
			// 
			this.resultTimer.Tick += new System.EventHandler(this.resultTimer_Tick);
			// 
			// WelcomePage
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "WelcomePage";
			this.Size = new System.Drawing.Size(592, 336);
			this.Load += new System.EventHandler(this.WelcomePage_Load);
			this.Enter += new System.EventHandler(this.WelcomePage_Enter);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override bool OnSetActive()
		{
			// When the base class refuses activation, the page stays inactive and none of the
			// button or navigation bookkeeping below runs.
			bool result = base.OnSetActive();
			if (!result)
			{
				return false;
			}

			// display only next button
			Wizard.SetWizardButtons(WizardButton.Next);

			// Detect whether user has pressed back button or not!
			if (this.Name != Globals.LastPage)
			{
				// Arriving from any page other than m_NextPage records that page in m_LastPage.
				// Arriving from m_NextPage restores Globals.LastPage to the recorded page, so it
				// again names the page before this one.
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
			}


			return true;
		}


		protected override bool OnKillActive()
		{
			// On later exits TaskCleanup aborts pending tasks and removes the handlers. It also
			// sets PrivateProgress back to false, so the next OnWizardNext subscribes afresh.
			if(_firstTime) 
				_firstTime = false;
			else
				TaskCleanup();

			// The wizard receives the result of the inherited Validate() call.
			return Validate();
		}

		private void WelcomePage_Load(object sender, System.EventArgs e)
		{
			// Captions come from Globals.GetString keys and replace the designer's English text
			// and placeholder printer values.
			m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("WSWizard_Label_Welcome");
			label1.Text = Quabedor.Shared.AppCfg.Globals.GetString("WSWizard_Label_Instruction");
			groupBox1.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wizard_Group_PrinterInfo");
			label2.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wizard_Label_Continue");
			Wizard.SetBackText(Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Back"));
			Wizard.SetNextText(Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Next"));
			// progress throbber

			try
			{
				// The progress manager is a shared instance. PrivateProgress false marks that this
				// page has not attached its handlers yet, which OnWizardNext checks before
				// subscribing.
				_pm = ProgressManager.GetInstance();
				_pm.PrivateProgress = false;


				// Copies the device's current wireless settings into Globals so other code can
				// read them from there. Any exception stops the copy partway and is reported by
				// the catch below.
				Globals.WirelessBand = Globals.gobjDevice.WirelessBand;
				Globals.SSID = Globals.gobjDevice.SSID;
				Globals.WirelessNetworkType = Globals.gobjDevice.WirelessNetworkType;
				Globals.WirelessChannel = Globals.gobjDevice.WirelessChannel;
				Globals.WirelessHiddenSSID = Globals.gobjDevice.WirelessHiddenSSID;


				Globals.Band = Globals.gobjDevice.Band;
				Globals.BandFieldNames = Globals.gobjDevice.BandFieldNames;
				Globals.BandPositions = Globals.gobjDevice.BandPositions;
				Globals.BandString = Globals.gobjDevice.BandString;
				Globals.SSIDString = Globals.gobjDevice.SSIDString;
				Globals.NetworkType = Globals.gobjDevice.NetworkType;
				// A device whose NetworkType list contains "Soft AP" counts as the new Wi-Fi
				// module. Array.IndexOf throws ArgumentNullException if NetworkType is null, and
				// that lands in the catch.
				Globals.isNewWifiModule = Array.IndexOf<string>(Globals.NetworkType, "Soft AP") >= 0;
				Globals.NetworkTypeFieldNames = Globals.gobjDevice.NetworkTypeFieldNames;
				Globals.NetworkTypePositions = Globals.gobjDevice.NetworkTypePositions;
				Globals.NetworkTypeString = Globals.gobjDevice.NetworkTypeString;
				Globals.Channel = Globals.gobjDevice.Channel;
				Globals.ChannelPositions = Globals.gobjDevice.ChannelPositions;
				Globals.ChannelString = Globals.gobjDevice.ChannelString;
				// Roaming, power-mode and server common name values are copied only when the
				// module is not the new one; otherwise those Globals keep whatever they held
				// before.
				if (!Globals.isNewWifiModule)
				{
					Globals.WirelessRoaming = Globals.gobjDevice.WirelessRoaming;
					Globals.WirelessPowerMode = Globals.gobjDevice.WirelessPowerMode;
					Globals.Roaming = Globals.gobjDevice.Roaming;
					Globals.RoamingPositions = Globals.gobjDevice.RoamingPositions;
					Globals.RoamingString = Globals.gobjDevice.RoamingString;
					Globals.PowerMode = Globals.gobjDevice.PowerMode;
					Globals.PowerModePositions = Globals.gobjDevice.PowerModePositions;
					Globals.PowerModeString = Globals.gobjDevice.PowerModeString;

					Globals.ServerCommonName1 = Globals.gobjDevice.ServerCommonName1;
					Globals.ServerCommonName2 = Globals.gobjDevice.ServerCommonName2;
					Globals.ServerCommonName1String = Globals.gobjDevice.ServerCommonName1String;
					Globals.ServerCommonName2String = Globals.gobjDevice.ServerCommonName2String;
				}

				Globals.HiddenSSID = Globals.gobjDevice.HiddenSSID;
				Globals.HiddenSSIDPositions = Globals.gobjDevice.HiddenSSIDPositions;
				Globals.HiddenSSIDString = Globals.gobjDevice.HiddenSSIDString;

				Globals.WirelessAssociation = Globals.gobjDevice.WirelessAssociation;
				Globals.WirelessSecurityType = Globals.gobjDevice.WirelessSecurityType;
				Globals.PresharedKey = Globals.gobjDevice.PresharedKey;
				Globals.NetworkKey1 = Globals.gobjDevice.NetworkKey1;
				Globals.NetworkKey2 = Globals.gobjDevice.NetworkKey2;
				Globals.NetworkKey3 = Globals.gobjDevice.NetworkKey3;
				Globals.NetworkKey4 = Globals.gobjDevice.NetworkKey4;
				Globals.WirelessNetworkkeyIndex = Globals.gobjDevice.WirelessNetworkkeyIndex;
				Globals.WirelessFastRoaming = Globals.gobjDevice.WirelessFastRoaming;
				Globals.WirelessMixedMode = Globals.gobjDevice.WirelessMixedMode;
				Globals.WirelessInnerAuthentication = Globals.gobjDevice.WirelessInnerAuthentication;
				Globals.AnonymousName = Globals.gobjDevice.AnonymousName;
				Globals.WirelessPassword = Globals.gobjDevice.WirelessPassword;
				Globals.WirelessUsername = Globals.gobjDevice.WirelessUsername;
				Globals.ValidateCertificate = Globals.gobjDevice.ValidateCertificate;
				Globals.CACertificate = Globals.gobjDevice.CACertificate;
				Globals.CACertificatePath = Globals.gobjDevice.CACertificatePath;
				Globals.CACertificatePassword = Globals.gobjDevice.CACertificatePassword;
				Globals.CACertificateAction = Globals.gobjDevice.CACertificateAction;
				Globals.ClientCertificate = Globals.gobjDevice.ClientCertificate;
				Globals.ClientCertificatePath = Globals.gobjDevice.ClientCertificatePath;
				Globals.ClientCertificatePassword = Globals.gobjDevice.ClientCertificatePassword;
				Globals.ClientCertificateAction = Globals.gobjDevice.ClientCertificateAction;
				Globals.ClientKey = Globals.gobjDevice.ClientKey;
				Globals.ClientKeyPath = Globals.gobjDevice.ClientKeyPath;
				Globals.ClientKeyPassword = Globals.gobjDevice.ClientKeyPassword;
				Globals.ClientKeyAction = Globals.gobjDevice.ClientKeyAction;
				Globals.AcquirePAC = Globals.gobjDevice.AcquirePAC;
				Globals.PAC = Globals.gobjDevice.PAC;
				Globals.PACPassword = Globals.gobjDevice.PACPassword;
				Globals.PACPath = Globals.gobjDevice.PACPath;
				Globals.PACAction = Globals.gobjDevice.PACAction;

				Globals.SecurityType = Globals.gobjDevice.SecurityType;
				Globals.SecurityTypeFieldNames = Globals.gobjDevice.SecurityTypeFieldNames;
				Globals.SecurityTypePositions = Globals.gobjDevice.SecurityTypePositions;
				Globals.SecurityTypeString = Globals.gobjDevice.SecurityTypeString;
				Globals.Association = Globals.gobjDevice.Association;
				Globals.AssociationFieldNames = Globals.gobjDevice.AssociationFieldNames;
				Globals.AssociationPositions = Globals.gobjDevice.AssociationPositions;
				Globals.AssociationString = Globals.gobjDevice.AssociationString;
				Globals.PresharedKeyString = Globals.gobjDevice.PresharedKeyString;
				Globals.NetworkKey1String = Globals.gobjDevice.NetworkKey1String;
				Globals.NetworkKey2String = Globals.gobjDevice.NetworkKey2String;
				Globals.NetworkKey3String = Globals.gobjDevice.NetworkKey3String;
				Globals.NetworkKey4String = Globals.gobjDevice.NetworkKey4String;
				Globals.NetworkkeyIndex = Globals.gobjDevice.NetworkkeyIndex;
				Globals.NetworkkeyIndexPositions = Globals.gobjDevice.NetworkkeyIndexPositions;
				Globals.NetworkkeyIndexString = Globals.gobjDevice.NetworkkeyIndexString;
				Globals.UsernameString = Globals.gobjDevice.UsernameString;
				Globals.PasswordString = Globals.gobjDevice.PasswordString;
				Globals.AnonymousNameString = Globals.gobjDevice.AnonymousNameString;
				Globals.InnerAuthentication = Globals.gobjDevice.InnerAuthentication;
				Globals.InnerAuthenticationPositions = Globals.gobjDevice.InnerAuthenticationPositions;
				Globals.InnerAuthenticationString = Globals.gobjDevice.InnerAuthenticationString;
				Globals.FastRoaming = Globals.gobjDevice.FastRoaming;
				Globals.FastRoamingPositions = Globals.gobjDevice.FastRoamingPositions;
				Globals.FastRoamingString = Globals.gobjDevice.FastRoamingString;
				Globals.MixedMode = Globals.gobjDevice.MixedMode;
				Globals.MixedModePositions = Globals.gobjDevice.MixedModePositions;
				Globals.MixedModeString = Globals.gobjDevice.MixedModeString;
				Globals.ValidateCertificateString = Globals.gobjDevice.ValidateCertificateString;
				Globals.AcquirePACString = Globals.gobjDevice.AcquirePACString;
				Globals.CACertificateActionWireless = Globals.gobjDevice.CACertificateActionWireless;
				Globals.CACertificateActionWirelessPositions = Globals.gobjDevice.CACertificateActionWirelessPositions;
				Globals.ClientCertificateActionWireless = Globals.gobjDevice.ClientCertificateActionWireless;
				Globals.ClientCertificateActionWirelessPositions = Globals.gobjDevice.ClientCertificateActionWirelessPositions;
				Globals.ClientKeyActionWireless = Globals.gobjDevice.ClientKeyActionWireless;
				Globals.ClientKeyActionWirelessPositions = Globals.gobjDevice.ClientKeyActionWirelessPositions;
				Globals.PACActionWireless = Globals.gobjDevice.PACActionWireless;
				Globals.PACActionWirelessPositions = Globals.gobjDevice.PACActionWirelessPositions;
				
                //Copy field names and field positions for assignment methods
                Globals.IPAddress = Globals.gobjDevice.IPAddressWireless;
                // IP values are read from the device's Wireless-suffixed properties and stored
                // under the unsuffixed Globals names.
                Globals.IPNetmask = Globals.gobjDevice.IPNetmaskWireless;
				Globals.IPDefaultRouter = Globals.gobjDevice.IPDefaultRouterWireless;
                Globals.IPv6AssignmentMethods = Globals.gobjDevice.IPv6AssignmentMethodsWireless;
				Globals.IPv4AssignmentMethods = Globals.gobjDevice.IPv4AssignmentMethodsWireless;
				Globals.IPv4DefaultSelection = Globals.gobjDevice.IPv4DefaultSelectionWireless;
				Globals.IPv4DefaultRouterString = Globals.gobjDevice.IPv4DefaultRouterStringWireless;
				Globals.IPv4SubnetMaskString = Globals.gobjDevice.IPv4SubnetMaskStringWireless;
				Globals.IPv6IPAssignmentMethodString = Globals.gobjDevice.IPv6IPAssignmentMethodStringWireless;
				Globals.IPv6IPAddressString = Globals.gobjDevice.IPv6IPAddressStringWireless;

				Globals.IPv4AssignmentMethodsFieldNames = Globals.gobjDevice.IPv4AssignmentMethodsFieldNamesWireless;
				Globals.IPv4AssignmentMethodsPositions = Globals.gobjDevice.IPv4AssignmentMethodsPositionsWireless;

				Globals.IPv6AssignmentMethodsFieldNames = Globals.gobjDevice.IPv6AssignmentMethodsFieldNamesWireless;
				Globals.IPv6AssignmentMethodsPositions = Globals.gobjDevice.IPv6AssignmentMethodsPositionsWireless;

				Globals.IPSelection = Globals.gobjDevice.IPSelectionWireless;
				Globals.IPv6Selection = Globals.gobjDevice.IPv6SelectionWireless;
				Globals.IPv6Address = Globals.gobjDevice.IPv6AddressWireless;

				firmwareLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_Firmware") + ": " + Globals.gobjDevice.Firmware;
				modelLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_Model") + ": " + Globals.gobjDevice.Model;
				// An empty device name falls back to the model. For example, Name "" with a model
				// string M shows the localized Name caption followed by ": M".
				if (Globals.gobjDevice.Name != "")
				{
					nameLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("FontImageAPW_ListGrid_Name") + ": " + Globals.gobjDevice.Name;
				}
				else
				{
					nameLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("FontImageAPW_ListGrid_Name") + ": " + Globals.gobjDevice.Model;
				}
				// The designer leaves pictureBox1 empty, so it stays blank when the device
				// supplies no image.
				if (((IDevice)Globals.gobjDevice).DeviceInfo.Image != null)
				{
					pictureBox1.Image = ((IDevice)Globals.gobjDevice).DeviceInfo.Image;
				}

			}
			catch (Exception ex)
			{
				// A failure in the copy or the label setup is shown to the user, and the page
				// still loads. Globals not reached keep their earlier values, and labels not
				// reached keep their designer text.
				MessageBox.Show(this, "Error (" + ex.Message + ") when initializing Wireless Wizard.", "Error");
			}
		}

		protected override string OnWizardNext()
		{
			// Records this page for the back-navigation check that OnSetActive performs.
			Globals.LastPage = Name;
			// The flag is cleared before polling starts, so only a result reported after this
			// point moves the wizard on.
			resultTimer.Enabled = true;
			_resultReceived = false;
			// PrivateProgress serves as the subscribed marker. Handlers are attached only while it
			// is false, so a second Next without TaskCleanup in between adds no second
			// WWAsyncResultEvent handler. Exceptions while subscribing are ignored.
			if(!_pm.PrivateProgress)
			{
				try
				{
					Globals.gobjDevice.WWAsyncResultEvent += new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
					_pm.PrivateProgress = true;
					_pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
					_pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);
				}
				catch(Exception)
				{
				}

			}

			// Names IPv4Settings as the next page; resultTimer_Tick also calls GotoPage with that
			// name once the device reports its result.
			return "IPv4Settings";
		}

		private void m_titleLabel_Click(object sender, System.EventArgs e)
		{
		
		}

		private void WelcomePage_Enter(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Matches the handler's signature so the handler can be passed to BeginInvoke.
		/// </summary>
		private delegate void WWAsyncResultEvent(object sender, AsyncResultEventArgs e);
		private void gobjDevice_WWAsyncResultEvent(object sender, AsyncResultEventArgs e)
		{
			// The device may raise the event off the UI thread. BeginInvoke reposts the call to
			// the UI thread without waiting, and the reposted call sees InvokeRequired as false.
			if (InvokeRequired)
			{
				BeginInvoke(new WWAsyncResultEvent(gobjDevice_WWAsyncResultEvent), new object[]{sender, e});
				return;
			}
			// Restores the default cursor on both the page and the wizard; page navigation is left
			// to resultTimer_Tick.
			Cursor = Cursors.Default;
			Wizard.Cursor = Cursors.Default;
			_resultReceived = true;
		}
		private void pm_QuitPresentation(object sender, PresentationEventArgs e)
		{
		}

		private void pm_Changed(object sender, PresentationEventArgs e)
		{
		}
		/// <summary>
		/// Hands a task reported by a progress provider to the shared manager; _prov_KillTask
		/// removes it again.
		/// </summary>
		private void _prov_AddTask(object sender, ProgressProviderEventArgs e)
		{
			_pm.AddTask(e.Task);
		}

		private void _prov_KillTask(object sender, ProgressProviderEventArgs e)
		{
			_pm.RemoveTask(e.Task);
		}

		private void resultTimer_Tick(object sender, System.EventArgs e)
		{
			// Until the flag is set, each tick does nothing. On the first tick after it is set,
			// the timer stops, the flag is reset and the handler is removed before moving to
			// IPv4Settings, so one result causes one page change.
			if(_resultReceived)
			{
				resultTimer.Enabled = false;
				_resultReceived = false;
				// A new delegate with the same target and method compares equal, so this removes
				// the handler added in OnWizardNext.
				Globals.gobjDevice.WWAsyncResultEvent -= new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
				Wizard.GotoPage("IPv4Settings");
			}
		}

		private void TaskCleanup()
		{
			// _pm is null when WelcomePage_Load never reached GetInstance; in that case no handler
			// was attached and there is nothing to undo.
			if(_pm != null)
			{
				// Pending tasks are aborted only when the manager reports at least one.
				if(_pm.CountTask > 0)
					_pm.Abort();
				
				Globals.gobjDevice.WWAsyncResultEvent -= new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
				// Resetting PrivateProgress lets the next OnWizardNext attach its handlers again.
				_pm.PrivateProgress = false;
				_pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);
			}
		}
	}
}
