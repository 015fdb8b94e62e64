/*
 * Shows the wizard's first page and declares the event delegate types shared by the wizard's
 * pages. The page localises its text when it loads, offers only Next when activated, and always
 * moves on to "ConnectionType", recording itself in Globals.LastPage. On entry it keeps the same
 * Back history as the other pages. It also has a handler that opens FindPrinters as a modal
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.WizardTemplate;

namespace Quabedor.AddPrinterWizard
{
	public class WelcomePage : ExteriorWizardPage
	{
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label continueLabel;
        private System.Windows.Forms.PictureBox greetingsPictureBox;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        string m_LastPage = "";
        string m_NextPage = "";

		public WelcomePage()
		{
			InitializeComponent();
            // Set after InitializeComponent so this image replaces the watermark loaded from the
            // page's resources there.
            m_watermarkPicture.Image = Quabedor.Shared.Image.LoadImage("Wizard.png");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomePage));
            this.infoLabel = new System.Windows.Forms.Label();
            this.continueLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.greetingsPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greetingsPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Size = new System.Drawing.Size(358, 39);
            this.m_titleLabel.Text = "Welcome to the Add Printer Wizard";
            this.m_titleLabel.Click += new System.EventHandler(this.m_titleLabel_Click);
            // 
            // m_watermarkPicture
            // 
            this.m_watermarkPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_watermarkPicture.Image")));
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(176, 62);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(225, 64);
            this.infoLabel.TabIndex = 2;
            this.infoLabel.Text = "This wizard will help you find and make a connection to your Northwind p" +
                "rinter.";
            // 
            // continueLabel
            // 
            this.continueLabel.Location = new System.Drawing.Point(176, 296);
            this.continueLabel.Name = "continueLabel";
            this.continueLabel.Size = new System.Drawing.Size(280, 20);
            this.continueLabel.TabIndex = 3;
            this.continueLabel.Text = "To continue, click Next.";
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
            // greetingsPictureBox
            // 
            this.greetingsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("greetingsPictureBox.Image")));
            this.greetingsPictureBox.Location = new System.Drawing.Point(407, 54);
            this.greetingsPictureBox.Name = "greetingsPictureBox";
            this.greetingsPictureBox.Size = new System.Drawing.Size(64, 64);
            this.greetingsPictureBox.TabIndex = 5;
            this.greetingsPictureBox.TabStop = false;
            // 
            // WelcomePage
            // 
            this.Controls.Add(this.greetingsPictureBox);
            this.Controls.Add(this.continueLabel);
            this.Controls.Add(this.infoLabel);
            this.Name = "WelcomePage";
            this.Size = new System.Drawing.Size(560, 336);
            this.Load += new System.EventHandler(this.WelcomePage_Load);
            this.Enter += new System.EventHandler(this.WelcomePage_Enter);
            this.Controls.SetChildIndex(this.infoLabel, 0);
            this.Controls.SetChildIndex(this.continueLabel, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
            this.Controls.SetChildIndex(this.greetingsPictureBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greetingsPictureBox)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Activation is refused when the base page refuses it; otherwise only Next is enabled, so
        /// the first page offers no Back.
        /// </summary>
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
            {
                return false;
            }
            Wizard.SetWizardButtons(WizardButton.Next);
            return true;
        }

        private void WelcomePage_Load(object sender, System.EventArgs e)
        {
            m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_Welcome");
            infoLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_Instruction");
            continueLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wizard_Label_Continue");
            Quabedor.Shared.Images.MultiIcon m = new Quabedor.Shared.Images.MultiIcon("AddPrinterWiz");
            Icon i = m.buildIcon(6);
            greetingsPictureBox.Image = i.ToBitmap();

        }

        protected override string OnWizardNext()
        {
            // Recording this page lets the next page's Enter handler take it as its Back target.
            Globals.LastPage = Name;

                m_NextPage = "ConnectionType";
                return m_NextPage;
        }

        private void m_titleLabel_Click(object sender, System.EventArgs e)
        {
        }

        private void WelcomePage_Enter(object sender, System.EventArgs e)
        {
            // Same history rule as the other pages: coming back from the page this one moved
            // forward to restores Globals.LastPage to this page's own predecessor.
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

        }

        /// <summary>
        /// ShowDialog blocks until the FindPrinters window is closed; the dialog's result is not
        /// used.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            FindPrinters f = new FindPrinters();
            f.ShowDialog();            
        }
    }
    public delegate void AddDevice(object sender, AddDeviceEventArgs e);

    /// <summary>
    /// Signature of the USBAutoConnect.ConnectedEvent subscription that USBPrinterModel uses to
    /// receive one probe answer per device.
    /// </summary>
    public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs e);

    public delegate void GetDeviceSignatures(object sender, DeviceSignaturesEventArgs e);

    public delegate void GetSupportedDevices(object sender, SupportedDevicesEventArgs e);
}
