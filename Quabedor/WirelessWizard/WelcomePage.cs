/*
 * Welcome page of the wireless wizard: when loaded, it copies the connected device's network
 * settings into the shared Globals, translating them into words such as ON, OFF and DHCP for
 * firmware that starts with ESC, and shows name, model, firmware and connection type. Clicking
 * Next starts an asynchronous login check with the stored username and password and keeps the page
 * active. The device's result event sets two flags on the UI thread, and resultTimer polls those
 * flags and moves to the IPSettings or Login page. TaskCleanup unhooks the event and releases the
 * shared progress manager when the page is left again or disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;
using Quabedor.Shared;
using Quabedor.Shared.Progress;

namespace Quabedor.WirelessWizard
{
	public class WelcomePage : ExteriorWizardPage
	{
		/// <summary>
		/// Shared progress manager instance, fetched in WelcomePage_Load; it stays null until Load
		/// runs, which TaskCleanup checks before using it.
		/// </summary>
		private Quabedor.Shared.Progress.ProgressManager _pm;
		/// <summary>
		/// Lets OnKillActive skip cleanup on the first deactivation and run TaskCleanup on every
		/// later one.
		/// </summary>
		private bool _firstTime = true;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Page name recorded in OnSetActive as the page this one was reached from, used to restore
		/// Globals.LastPage.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Compared with Globals.LastPage in OnSetActive; it starts empty and no shown code assigns
		/// it.
		/// </summary>
		private string m_NextPage = "";
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label firmwareLabel;
		private System.Windows.Forms.Label modelLabel;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.Label connectionLabel;
		/// <summary>
		/// Set on the UI thread by the result handler and read and reset by resultTimer_Tick; this
		/// pair is how the asynchronous login result reaches navigation.
		/// </summary>
		private bool _resultReceived = false;
		/// <summary>
		/// Outcome of the last login check, meaningful only once _resultReceived is true.
		/// </summary>
		private bool _loginOk = false;
		/// <summary>
		/// Designer-created WinForms timer with no Interval set, so it ticks at the default of 100
		/// ms once OnWizardNext enables it.
		/// </summary>
		private System.Windows.Forms.Timer resultTimer;
		private System.ComponentModel.IContainer components;

		public WelcomePage() 
			: base()
		{
			// Builds the labels and timer and wires the Load event and resultTimer.Tick, which the
			// rest of the page depends on.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// TaskCleanup runs only when disposing is set, not on the finalizer thread, so handlers
		/// are removed even when components is null.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				TaskCleanup();
			}
			base.Dispose( disposing );
		}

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
			this.connectionLabel = new System.Windows.Forms.Label();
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
			this.m_titleLabel.Location = new System.Drawing.Point(165, 13);
			this.m_titleLabel.Size = new System.Drawing.Size(374, 39);
			this.m_titleLabel.Text = "Welcome to the Wireless Setup Wizard";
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
			this.label1.Text = "This wizard will help you configure your printer\'s network settings.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(176, 296);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(280, 20);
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
			this.groupBox1.Controls.Add(this.connectionLabel);
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Controls.Add(this.firmwareLabel);
			this.groupBox1.Controls.Add(this.modelLabel);
			this.groupBox1.Controls.Add(this.nameLabel);
			this.groupBox1.Location = new System.Drawing.Point(176, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 151);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Printer Information";
			// 
			// connectionLabel
			// 
			this.connectionLabel.Location = new System.Drawing.Point(12, 74);
			this.connectionLabel.Name = "connectionLabel";
			this.connectionLabel.Size = new System.Drawing.Size(188, 16);
			this.connectionLabel.TabIndex = 19;
			this.connectionLabel.Text = "Network Type: Wireless";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(204, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(120, 100);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 18;
			this.pictureBox1.TabStop = false;
			// 
			// firmwareLabel
			// 
			this.firmwareLabel.Location = new System.Drawing.Point(12, 97);
			this.firmwareLabel.Name = "firmwareLabel";
			this.firmwareLabel.Size = new System.Drawing.Size(188, 36);
			this.firmwareLabel.TabIndex = 16;
			this.firmwareLabel.Text = "Firmware: Fingerprint 8.30";
			// 
			// modelLabel
			// 
			this.modelLabel.Location = new System.Drawing.Point(12, 49);
			this.modelLabel.Name = "modelLabel";
			this.modelLabel.Size = new System.Drawing.Size(188, 16);
			this.modelLabel.TabIndex = 15;
			this.modelLabel.Text = "Model: PF4i";
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(12, 24);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(188, 25);
			this.nameLabel.TabIndex = 14;
			this.nameLabel.Text = "Name: Logistics 1";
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

		#region Wizard instance codes
		/// <summary>
		/// Shows only the Next button and tracks the calling page so the wizard can return to it.
		/// </summary>
		protected override bool OnSetActive()
		{
			// Allows the base class to do its thing
			if (!base.OnSetActive())
				return false;

			Wizard.SetWizardButtons(WizardButton.Next);

			// Nothing is recorded when the page is reactivated from itself. For example, arriving
			// from a page named Start while m_NextPage is still empty stores Start in m_LastPage;
			// arriving with Globals.LastPage equal to m_NextPage instead puts the stored
			// m_LastPage back into Globals.LastPage.
			if( this.Name != Globals.LastPage ) 
			{
				// This allows us to determine the last page this page was called from so we can return there.
				if (Globals.LastPage != m_NextPage)
					m_LastPage = Globals.LastPage;
				else
					Globals.LastPage = m_LastPage;
			}
			return true;
		}

		/// <summary>
		/// Skips cleanup on the first deactivation, then on every later one aborts running tasks
		/// and unhooks handlers through TaskCleanup before returning the result of base.Validate().
		/// </summary>
		protected override bool OnKillActive() 
		{
			// the first time no async call is running yet
			if( _firstTime ) 
			{
				_firstTime = false;
			}
			else
			{
				// Cleanup all async calls
				TaskCleanup(); 
			}
				                     
			return base.Validate();
		}

		/// <summary>
		/// Runs once when the page loads and fills Globals from Globals.gobjDevice in one of two
		/// ways, chosen by the first three characters of the firmware string.
		/// </summary>
		private void WelcomePage_Load(object sender, System.EventArgs e)
		{
			try 
			{
				_pm = Quabedor.Shared.Progress.ProgressManager.GetInstance();
				// Clears the private flag so that the next OnWizardNext takes the manager and
				// hooks its events.
				_pm.PrivateProgress = false;

				// A firmware string shorter than three characters makes Substring throw, and the
				// catch below reports that as an initialization error.
				if (Globals.gobjDevice.Firmware.Substring(0,3) == "ESC") 
				{
					Globals.Username = Globals.gobjDevice.Username;
					Globals.Password = Globals.gobjDevice.Password;
					Globals.SSID = Globals.gobjDevice.SSID;

					// Band codes other than 0 and 1 give an empty band, which selects the second
					// decision ladder further down.
					if (Globals.gobjDevice.Band == "0") 
					{
						Globals.Band = @"2.4GHz";
					} 
					else if (Globals.gobjDevice.Band == "1") 
					{
						Globals.Band = @"5GHz";
					} 
					else 
					{
						Globals.Band = "";
					}

					// Codes that match none of the listed values leave the previous Globals value
					// untouched; this holds for EAPType, Auth, WPA, WPA2, WPAWPA2Mixed, WepOnOff,
					// AdHoc, Mode and InnerAuthentication.
					if (Globals.gobjDevice.EAPType == "0") 
					{
						Globals.EAPType = "OFF";
					}
					else if (Globals.gobjDevice.EAPType == "1") 
					{
						Globals.EAPType = "TTLS";
					}
					else if (Globals.gobjDevice.EAPType == "2") 
					{
						Globals.EAPType = "LEAP";
					}
					else if (Globals.gobjDevice.EAPType == "3") 
					{
						Globals.EAPType = "PEAP";
					}
					else if (Globals.gobjDevice.EAPType == "4") 
					{
						Globals.EAPType = "EAP-FAST";
					}
					else if (Globals.gobjDevice.EAPType == "5") 
					{
						Globals.EAPType = "TLS";
					}

					if (Globals.gobjDevice.Auth == "0") 
					{
						Globals.Auth = "OPEN";
					}
					else if (Globals.gobjDevice.Auth == "1") 
					{
						Globals.Auth = "SHARED";
					}
					else if (Globals.gobjDevice.Auth =="2") 
					{
						Globals.Auth = "AUTO";
					}

					// Each WPA variant uses its own ON code: 2 for WPA, 3 for WPA2 and 4 for mixed
					// mode, with 0 meaning OFF in all three.
					if (Globals.gobjDevice.WPAEnable == "0") 
					{
						Globals.WPA = "OFF";
					} 
					else if (Globals.gobjDevice.WPAEnable == "2") 
					{
						Globals.WPA = "ON";
					}

					if (Globals.gobjDevice.WPA2Enable == "0") 
					{
						Globals.WPA2 = "OFF";
					} 
					else if (Globals.gobjDevice.WPA2Enable == "3") 
					{
						Globals.WPA2 = "ON";
					}

					if (Globals.gobjDevice.WPAWPA2MixedEnable == "0") 
					{
						Globals.WPAWPA2Mixed = "OFF";
					} 
					else if (Globals.gobjDevice.WPAWPA2MixedEnable == "4") 
					{
						Globals.WPAWPA2Mixed = "ON";
					}

					Globals.ActiveWEPkey = Globals.gobjDevice.ActiveWEPkey;

					if (Globals.gobjDevice.WepOnOff == "0") 
					{
						Globals.WepOnOff = "OFF";
					}
					else if (Globals.gobjDevice.WepOnOff == "1") 
					{
						Globals.WepOnOff = "ON";
					}

					if (Globals.gobjDevice.AdHoc == "H") 
					{
						Globals.AdHoc = "ADHOC";
					}
					else if (Globals.gobjDevice.AdHoc == "P") 
					{
						Globals.AdHoc = "INFRA";
					}

					if (Globals.gobjDevice.Mode == "S")
					{
						Globals.Mode = "DIRECT";
					}
					else if (Globals.gobjDevice.Mode == "P")
					{
						Globals.Mode = "INFRA";
					}

					Globals.Channel = Globals.gobjDevice.Channel;
					Globals.Region = Globals.gobjDevice.Region;

					// AuthenticationType is derived from band, EAP, WPA and WEP state. Example:
					// band code 1 gives 5GHz, EAP code 0 gives OFF and WPA2 code 3 gives ON, so
					// the result is 3. With no band, EAP code 2 (LEAP) and WPA and WPA2 both OFF,
					// the result is 2. With EAP OFF and no WPA, ActiveWEPkey 0 gives 0 and any
					// other key gives 1.
					if (Globals.Band != "") 
					{
						if (Globals.EAPType.Equals("OFF")) 
						{
							// Only the band ladder checks mixed mode; the no-band ladder below
							// checks WPA instead.
							if (Globals.WPAWPA2Mixed.Equals("ON") || Globals.WPA2.Equals("ON")) 
							{
								Globals.AuthenticationType = 3;
							}
							else if (Globals.ActiveWEPkey.Equals("0")) 
							{
								Globals.AuthenticationType = 0;
							}
							else 
							{
								Globals.AuthenticationType = 1;
							}
						}
						else 
						{
							// With a band set, any EAP type other than OFF gives 3 whatever the
							// WPA flags say.
							Globals.AuthenticationType = 3;
						}
					} 
					else 
					{
						if (Globals.EAPType.Equals("OFF")) 
						{
							if (Globals.WPA.Equals("ON") || Globals.WPA2.Equals("ON")) 
							{
								Globals.AuthenticationType = 3;
							} 
							else if (Globals.ActiveWEPkey.Equals("0")) 
							{
								Globals.AuthenticationType = 0;
							}
							else 
							{
								Globals.AuthenticationType = 1;
							}
						} 
						else 
						{
							if (Globals.WPA.Equals("ON") || Globals.WPA2.Equals("ON")) 
							{
								Globals.AuthenticationType = 3;
							} 
							else 
							{
								Globals.AuthenticationType = 2;
							}
						}
					}

					Globals.PresharedKey = Globals.gobjDevice.PresharedKey;
					Globals.WEPKey1 = Globals.gobjDevice.WEPKey1;
					Globals.WEPKey2 = Globals.gobjDevice.WEPKey2;
					Globals.WEPKey3 = Globals.gobjDevice.WEPKey3;
					Globals.WEPKey4 = Globals.gobjDevice.WEPKey4;

					Globals.IPv6Selection = Globals.gobjDevice.IPv6Selection;

					// Any IPSelection value other than 0, 1 or 2 falls through to DHCP+BOOTP.
					if (Globals.gobjDevice.IPSelection.ToString() == "0") 
					{
						Globals.IPSelection = "MANUAL";
					}
					else if (Globals.gobjDevice.IPSelection.ToString() == "1") 
					{
						Globals.IPSelection = "DHCP";
					}
					else if (Globals.gobjDevice.IPSelection.ToString() == "2") 
					{
						Globals.IPSelection = "BOOTP";
					}
					else 
					{
						Globals.IPSelection = "DHCP+BOOTP";
					}

					Globals.IPAddress = Globals.gobjDevice.IPAddress;
					Globals.IPNetmask = Globals.gobjDevice.IPNetmask;
					Globals.IPDefaultRouter = Globals.gobjDevice.IPDefaultRouter;
					Globals.IPNameServer = Globals.gobjDevice.IPNameServer;

					if (Globals.gobjDevice.InnerAuthentication == "0") 
					{
						Globals.InnerAuthentication = @"PAP";
					}
					else if (Globals.gobjDevice.InnerAuthentication == "1") 
					{
						Globals.InnerAuthentication = @"MSCHAPv2";
					}
					else if (Globals.gobjDevice.InnerAuthentication == "2") 
					{
						Globals.InnerAuthentication = @"EAP/MSCHAPv2";
					}
					else if (Globals.gobjDevice.InnerAuthentication == "3") 
					{
						Globals.InnerAuthentication = @"EAP/MD5";
					}
					else if (Globals.gobjDevice.InnerAuthentication == "4") 
					{
						Globals.InnerAuthentication = @"EAP/GTC";
					}

					Globals.OuterName = Globals.gobjDevice.OuterName;
					Globals.EAP_Password = Globals.gobjDevice.EAP_Password;
					Globals.ServerCommonName1 = Globals.gobjDevice.ServerCommonName1;
					Globals.ServerCommonName2 = Globals.gobjDevice.ServerCommonName2;
					Globals.EAP_Username = Globals.gobjDevice.EAP_Username;
					Globals.ValidateServerCertificate = Globals.gobjDevice.ValidateServerCertificate;
					Globals.ValidateServerPAC = Globals.gobjDevice.ValidateServerPAC;
					Globals.CertificateInPrinter = Globals.gobjDevice.CertificateInPrinter;
					Globals.ClientCertificateInPrinter = Globals.gobjDevice.ClientCertificateInPrinter;
					Globals.ClientKeyInPrinter = Globals.gobjDevice.ClientKeyInPrinter;
					Globals.PACInPrinter = Globals.gobjDevice.PACInPrinter;
					Globals.CertificatePassword = Globals.gobjDevice.CertificatePassword;
					Globals.ClientCertificatePassword = Globals.gobjDevice.ClientCertificatePassword;
					Globals.ClientKeyPassword = Globals.gobjDevice.ClientKeyPassword;
					Globals.PACPassword = Globals.gobjDevice.PACPassword;
					Globals.CertificatePath = Globals.gobjDevice.CertificatePath;
					Globals.ClientCertificatePath = Globals.gobjDevice.ClientCertificatePath;
					Globals.ClientKeyPath = Globals.gobjDevice.ClientKeyPath;
					Globals.PACPath = Globals.gobjDevice.PACPath;
					Globals.CertificateAction = Globals.gobjDevice.CertificateAction;
					Globals.ClientCertificateAction = Globals.gobjDevice.ClientCertificateAction;
					Globals.ClientKeyAction = Globals.gobjDevice.ClientKeyAction;
					Globals.PACAction = Globals.gobjDevice.PACAction;

					firmwareLabel.Text = "Firmware: " + Globals.gobjDevice.Firmware;
					modelLabel.Text = "Model: " + Globals.gobjDevice.Model;

					// An empty device name falls back to the model, so the label never shows a
					// blank name.
					if (Globals.gobjDevice.Name != "") 
					{
						nameLabel.Text = "Name: " + Globals.gobjDevice.Name;
					}
					else 
					{
						nameLabel.Text = "Name: " + Globals.gobjDevice.Model;
					}

					if (Globals.gobjDevice.IsWireless) 
					{
						connectionLabel.Text = "Network Type: Wireless";
					}
					else 
					{
						connectionLabel.Text = "Network Type: Wired";
					}

					// The picture is replaced only when the device supplies an image; otherwise
					// the picture box keeps what the designer gave it.
					if (((IDevice)Globals.gobjDevice).DeviceInfo.Image != null) 
					{
						pictureBox1.Image = ((IDevice)Globals.gobjDevice).DeviceInfo.Image;
					}
				} 
				else  
				{
					// This branch copies device values without translating them, so the
					// AuthenticationType ladder below only matches when the device already reports
					// words such as OFF and ON and a WEP key index of 0.
					Globals.Username = Globals.gobjDevice.Username;
					Globals.Password = Globals.gobjDevice.Password;
					Globals.SSID = Globals.gobjDevice.SSID;
					Globals.Band = Globals.gobjDevice.Band;

					// NewCPUBoard is true only for an exact match with one of the two listed board
					// revision strings.
					if (Globals.gobjDevice.CPUBoardRev.Equals("1-971171") || Globals.gobjDevice.CPUBoardRev.Equals("1-971156")) 
					{
						Globals.NewCPUBoard = true;
					} 
					else 
					{
						Globals.NewCPUBoard = false;
					}

					// NetworkType, LastNetworkType, NewCPUBoard, IPv6Address and IPv6NameServer
					// are set only in this branch, not in the ESC branch.
					Globals.NetworkType = Globals.gobjDevice.NetworkType;
					Globals.LastNetworkType = Globals.gobjDevice.LastNetworkType;
					Globals.EAPType = Globals.gobjDevice.EAPType;
					Globals.Auth = Globals.gobjDevice.Auth;
					Globals.WPA = Globals.gobjDevice.WPAEnable;
					Globals.WPA2 = Globals.gobjDevice.WPA2Enable;
					Globals.WPAWPA2Mixed = Globals.gobjDevice.WPAWPA2MixedEnable;
					Globals.ActiveWEPkey = Globals.gobjDevice.ActiveWEPkey;
					Globals.WepOnOff = Globals.gobjDevice.WepOnOff;
					Globals.AdHoc = Globals.gobjDevice.AdHoc;
					Globals.Mode = Globals.gobjDevice.Mode;
					Globals.Channel = Globals.gobjDevice.Channel;
					Globals.Region = Globals.gobjDevice.Region;

					if (Globals.Band != "") 
					{
						if (Globals.EAPType.Equals("OFF")) 
						{
							if (Globals.WPAWPA2Mixed.Equals("ON") || Globals.WPA2.Equals("ON")) 
							{
								Globals.AuthenticationType = 3;
							} 
							else if (Globals.ActiveWEPkey.Equals("0")) 
							{
								Globals.AuthenticationType = 0;
							}
							else 
							{
								Globals.AuthenticationType = 1;
							}
						} 
						else 
						{
							Globals.AuthenticationType = 3;
						}
					} 
					else 
					{
						if (Globals.EAPType.Equals("OFF")) 
						{
							if (Globals.WPA.Equals("ON") || Globals.WPA2.Equals("ON")) 
							{
								Globals.AuthenticationType = 3;
							}
							else if (Globals.ActiveWEPkey.Equals("0")) 
							{
								Globals.AuthenticationType = 0;
							}
							else 
							{
								Globals.AuthenticationType = 1;
							}
						} 
						else 
						{
							if (Globals.WPA.Equals("ON") || Globals.WPA2.Equals("ON")) 
							{
								Globals.AuthenticationType = 3;
							} 
							else 
							{
								Globals.AuthenticationType = 2;
							}
						}
					}

					Globals.PresharedKey = Globals.gobjDevice.PresharedKey;
					Globals.WEPKey1 = Globals.gobjDevice.WEPKey1;
					Globals.WEPKey2 = Globals.gobjDevice.WEPKey2;
					Globals.WEPKey3 = Globals.gobjDevice.WEPKey3;
					Globals.WEPKey4 = Globals.gobjDevice.WEPKey4;
					Globals.IPSelection = Globals.gobjDevice.IPSelection;
					Globals.IPAddress = Globals.gobjDevice.IPAddress;
					Globals.IPNetmask = Globals.gobjDevice.IPNetmask;
					Globals.IPDefaultRouter = Globals.gobjDevice.IPDefaultRouter;
					Globals.IPNameServer = Globals.gobjDevice.IPNameServer;
					Globals.InnerAuthentication = Globals.gobjDevice.InnerAuthentication;
					Globals.OuterName = Globals.gobjDevice.OuterName;
					Globals.EAP_Password = Globals.gobjDevice.EAP_Password;
					Globals.ServerCommonName1 = Globals.gobjDevice.ServerCommonName1;
					Globals.ServerCommonName2 = Globals.gobjDevice.ServerCommonName2;
					Globals.EAP_Username = Globals.gobjDevice.EAP_Username;
					Globals.ValidateServerCertificate = Globals.gobjDevice.ValidateServerCertificate;
					Globals.ValidateServerPAC = Globals.gobjDevice.ValidateServerPAC;
					Globals.CertificateInPrinter = Globals.gobjDevice.CertificateInPrinter;
					Globals.ClientCertificateInPrinter = Globals.gobjDevice.ClientCertificateInPrinter;
					Globals.ClientKeyInPrinter = Globals.gobjDevice.ClientKeyInPrinter;
					Globals.PACInPrinter = Globals.gobjDevice.PACInPrinter;
					Globals.CertificatePassword = Globals.gobjDevice.CertificatePassword;
					Globals.ClientCertificatePassword = Globals.gobjDevice.ClientCertificatePassword;
					Globals.ClientKeyPassword = Globals.gobjDevice.ClientKeyPassword;
					Globals.PACPassword = Globals.gobjDevice.PACPassword;
					Globals.CertificatePath = Globals.gobjDevice.CertificatePath;
					Globals.ClientCertificatePath = Globals.gobjDevice.ClientCertificatePath;
					Globals.ClientKeyPath = Globals.gobjDevice.ClientKeyPath;
					Globals.PACPath = Globals.gobjDevice.PACPath;
					Globals.CertificateAction = Globals.gobjDevice.CertificateAction;
					Globals.ClientCertificateAction = Globals.gobjDevice.ClientCertificateAction;
					Globals.ClientKeyAction = Globals.gobjDevice.ClientKeyAction;
					Globals.PACAction = Globals.gobjDevice.PACAction;
					Globals.IPv6Selection = Globals.gobjDevice.IPv6Selection;
					Globals.IPv6Address = Globals.gobjDevice.IPv6Address;
					Globals.IPv6NameServer = Globals.gobjDevice.IPv6NameServer;

					firmwareLabel.Text = "Firmware: " + Globals.gobjDevice.Firmware;
					modelLabel.Text = "Model: " + Globals.gobjDevice.Model;

					if (Globals.gobjDevice.Name != "") 
					{
						nameLabel.Text = "Name: " + Globals.gobjDevice.Name;
					} 
					else 
					{
						nameLabel.Text = "Name: " + Globals.gobjDevice.Model;
					}

					if (Globals.gobjDevice.IsWireless) 
					{
						connectionLabel.Text = "Network Type: Wireless";
					}
					else 
					{
						connectionLabel.Text = "Network Type: Wired";
					}
						
					if (((IDevice)Globals.gobjDevice).DeviceInfo.Image != null) 
					{
						pictureBox1.Image = ((IDevice)Globals.gobjDevice).DeviceInfo.Image;
					}
				}

				// The EAP-FAST and TLS support flags are copied for both firmware kinds.
				Globals.SupportEAPFAST = Globals.gobjDevice.SupportEAPFAST;
				Globals.SupportEAPTLS = Globals.gobjDevice.SupportEAPTLS;
			} 
			catch (Exception ex) 
			{
				// Assignments made before the failing statement stay in Globals, and the rest keep
				// their earlier values.
				MessageBox.Show(this, "Error (" + ex.Message + ") when initializing Wireless Wizard.", "Error");
			}
		}

		/// <summary>
		/// Starts the asynchronous login check and returns null, so the wizard stays here until
		/// resultTimer_Tick navigates once the result arrives.
		/// </summary>
		protected override string OnWizardNext()
		{
			// This allows us to know who called our NetworkoptionsPage
			Globals.LastPage = this.Name;
			// The flags are cleared here so that a result from an earlier attempt cannot trigger
			// navigation.
			resultTimer.Enabled = true;
			_resultReceived = false;
			_loginOk = false;
			this.Cursor = Cursors.WaitCursor;
			base.Wizard.Cursor = Cursors.WaitCursor;

			// Hook the event; the timer unhooks it on each result, so it is hooked again here
			Globals.gobjDevice.WWAsyncResultEvent -= new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
			// Removing the handler before adding it keeps a single subscription even when Next is
			// clicked again before a result arrives.
			Globals.gobjDevice.WWAsyncResultEvent += new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);

			//Check out a safe progressprovider
			if (_pm.PrivateProgress == false)
			{
				try 
				{
					// The manager's events are hooked only when this page takes the private flag,
					// which pairs them with the single unhook in TaskCleanup; an exception here is
					// swallowed and leaves the flag as set so far.
					_pm.PrivateProgress = true;

					// Hook to know when dialog is cancelled from tray
					_pm.QuitPresentation += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_QuitPresentation);

					// Hook to know when dialog is changed 
					_pm.Changed += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_Changed);
				} 
				catch (Exception)
				{}
			}

			// Make async call
			Globals.gobjDevice.CheckNWLogin(Globals.Username, Globals.Password);			
			
			// returning null causes this page to remain active.
			return null;
		}

		private void WelcomePage_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Delegate with the handler's signature so that BeginInvoke can post the handler back onto
		/// the UI thread.
		/// </summary>
		private delegate void WWAsyncResultEvent (object sender, Quabedor.Shared.Async.AsyncResultEventArgs e);
		/// <summary>
		/// Marshals to the UI thread when needed, then restores the cursors and records the result;
		/// navigation is left to resultTimer_Tick.
		/// </summary>
		private void gobjDevice_WWAsyncResultEvent(object sender, Quabedor.Shared.Async.AsyncResultEventArgs e)
		{
			if (this.InvokeRequired == true)
			{
				// We'll get here if this form or UserContol is held by a different thread.
				// Create a delegate/object array.
				// Then post the call to the UI thread without waiting.
				WWAsyncResultEvent aResult = new WWAsyncResultEvent(gobjDevice_WWAsyncResultEvent);
				object[] args = new object[2]; // This could be static. We have two parameters.
				args[0] = sender;  // load the first parameter.
				args[1] = e;  // load the second parameter.
				//notify the objects thread we need to update user interface
				BeginInvoke(aResult, args); // this will call this method again, BUT now we're in the other thread captain!
				//Done
				return;
			}

			// If we got here than the InvokeRequired was false so our thread does not need to marshall the request.
			this.Cursor = Cursors.Default;
			base.Wizard.Cursor = Cursors.Default;
			// Set only after _loginOk is final within this call, and both happen on the UI thread,
			// where the timer also runs.
			_resultReceived = true;
			if (e.Result == true) 
			{
				_loginOk = true;
			}
			else 
			{
				_loginOk = false;
			}				
		}
		private void pm_QuitPresentation(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
		}
		private void pm_Changed(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
			//This is raised when the user hits the MiniManager
		}
		/// <summary>
		/// Adds a task reported by a progress provider to the shared manager; _prov_KillTask
		/// removes it the same way.
		/// </summary>
		private void _prov_AddTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e)
		{
			//When a provider creates a task this event is raised
			//In our case we need to add the task to the progressmanager
			_pm.AddTask(e.Task);
		}
		private void _prov_KillTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e)
		{
			_pm.RemoveTask(e.Task);
		}

		/// <summary>
		/// Polls for the login result and, once it has arrived, stops polling and unhooks the
		/// result event before navigating.
		/// </summary>
		private void resultTimer_Tick(object sender, System.EventArgs e)
		{
			if (_resultReceived) 
			{
				resultTimer.Enabled = false;
				_resultReceived = false;
				Globals.gobjDevice.WWAsyncResultEvent-=new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);

				if (_loginOk) 
				{
					// A successful login goes to IPSettings and any failure goes to Login;
					// OnKillActive then runs TaskCleanup as the page is left.
					base.Wizard.GotoPage("IPSettings");
				} 
				else 
				{
					base.Wizard.GotoPage("Login");
				}
			}
		}

		/// <summary>
		/// Does nothing when Load never ran; otherwise aborts only if tasks are queued, then
		/// unhooks the result and progress handlers and releases the private flag so the manager
		/// can be taken again.
		/// </summary>
		private void TaskCleanup()
		{
			if( _pm != null ) 
			{
				if (_pm.CountTask>0)
					_pm.Abort();

				Globals.gobjDevice.WWAsyncResultEvent-=new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
				_pm.PrivateProgress=false;
				_pm.QuitPresentation-=new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed-=new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_Changed);
			}
		}
		#endregion
	}
}
