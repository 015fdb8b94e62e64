/*
 * A wizard page with three mutually exclusive radio buttons, each beside an icon built by
 * MultiIcon on load. Network is checked by default and Next is enabled. When Next is pressed, the
 * choice is written to Globals.ConnectionType and the name of the matching next page is returned.
 * On Enter, the page compares Globals.LastPage with the page it last sent the user to. From that
 * it either records where the user came from as its Back target, or puts that target back into
 * Globals.LastPage. The file also defines an event-args class that carries an array of signature
 * strings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Quabedor.WizardTemplate;
using Quabedor.Shared;
using Quabedor.Shared.Images;
using Infragistics.Win.UltraWinGrid;

namespace Quabedor.AddPrinterWizard
{
    /// <summary>
    /// Inherits from InteriorWizardPage. Allows the user to select the
    /// connection type of the device to be configured.
    /// </summary>
    public class ConnectionType : InteriorWizardPage
    {
        private System.Windows.Forms.RadioButton networkRadioButton;
        private System.Windows.Forms.RadioButton serialRadioButton;
        private System.Windows.Forms.RadioButton disconnectedRadioButton;
		private System.Windows.Forms.PictureBox disconnectedPictureBox;
		private System.Windows.Forms.PictureBox serialPictureBox;
		private System.Windows.Forms.PictureBox networkPictureBox;
        /// <summary>
        /// The page name returned by Back. It stays empty until Enter records a predecessor.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// The page name last returned by Next. Enter uses it to tell whether the user is returning
        /// from that page.
        /// </summary>
        private string m_NextPage = "";

        /// <summary>
        /// Constructor for the ConnectionType Page
        /// </summary>
        public ConnectionType()
        {
            InitializeComponent();            
        }
        
		private System.ComponentModel.IContainer components = null;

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
		/// This method gets called by InitializeComponent and cannot be
		/// modified.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConnectionType));
			this.networkRadioButton = new System.Windows.Forms.RadioButton();
			this.serialRadioButton = new System.Windows.Forms.RadioButton();
			this.disconnectedRadioButton = new System.Windows.Forms.RadioButton();
			this.disconnectedPictureBox = new System.Windows.Forms.PictureBox();
			this.serialPictureBox = new System.Windows.Forms.PictureBox();
			this.networkPictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Connection Type";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select how your printer is connected.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			// 
			// networkRadioButton
			// 
			this.networkRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.networkRadioButton.Location = new System.Drawing.Point(92, 92);
			this.networkRadioButton.Name = "networkRadioButton";
			this.networkRadioButton.Size = new System.Drawing.Size(420, 56);
			this.networkRadioButton.TabIndex = 5;
			this.networkRadioButton.Text = "Network Connection\n      Your printer is or will be connected to the network.\n       If it is not configured for the network, you will be guided through the\n      process.  ";
			this.networkRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.networkRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
			// 
			// serialRadioButton
			// 
			this.serialRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.serialRadioButton.Location = new System.Drawing.Point(92, 160);
			this.serialRadioButton.Name = "serialRadioButton";
			this.serialRadioButton.Size = new System.Drawing.Size(424, 52);
			this.serialRadioButton.TabIndex = 6;
			this.serialRadioButton.Text = "Serial Connection\n      Your printer is connected locally to your PC using a serial cable.";
			this.serialRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.serialRadioButton.CheckedChanged += new System.EventHandler(this.serialRadioButton_CheckedChanged);
			// 
			// disconnectedRadioButton
			// 
			this.disconnectedRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.disconnectedRadioButton.Location = new System.Drawing.Point(92, 228);
			this.disconnectedRadioButton.Name = "disconnectedRadioButton";
			this.disconnectedRadioButton.Size = new System.Drawing.Size(424, 52);
			this.disconnectedRadioButton.TabIndex = 7;
			this.disconnectedRadioButton.Text = "Disconnected Printer\n      Your printer is not available now, but you want to preconfigure it and\n      connect it later.";
			this.disconnectedRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.disconnectedRadioButton.CheckedChanged += new System.EventHandler(this.disconnectedRadioButton_CheckedChanged);
			// 
			// disconnectedPictureBox
			// 
			this.disconnectedPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.disconnectedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("disconnectedPictureBox.Image")));
			this.disconnectedPictureBox.Location = new System.Drawing.Point(28, 228);
			this.disconnectedPictureBox.Name = "disconnectedPictureBox";
			this.disconnectedPictureBox.Size = new System.Drawing.Size(48, 48);
			this.disconnectedPictureBox.TabIndex = 14;
			this.disconnectedPictureBox.TabStop = false;
			// 
			// serialPictureBox
			// 
			this.serialPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.serialPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("serialPictureBox.Image")));
			this.serialPictureBox.Location = new System.Drawing.Point(28, 160);
			this.serialPictureBox.Name = "serialPictureBox";
			this.serialPictureBox.Size = new System.Drawing.Size(50, 50);
			this.serialPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.serialPictureBox.TabIndex = 13;
			this.serialPictureBox.TabStop = false;
			// 
			// networkPictureBox
			// 
			this.networkPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.networkPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("networkPictureBox.Image")));
			this.networkPictureBox.Location = new System.Drawing.Point(28, 92);
			this.networkPictureBox.Name = "networkPictureBox";
			this.networkPictureBox.Size = new System.Drawing.Size(50, 50);
			this.networkPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.networkPictureBox.TabIndex = 12;
			this.networkPictureBox.TabStop = false;
			// 
			// ConnectionType
			// 
			this.Controls.Add(this.disconnectedPictureBox);
			this.Controls.Add(this.serialPictureBox);
			this.Controls.Add(this.networkPictureBox);
			this.Controls.Add(this.disconnectedRadioButton);
			this.Controls.Add(this.serialRadioButton);
			this.Controls.Add(this.networkRadioButton);
			this.Name = "ConnectionType";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.ConnectionType_Load);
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
			this.ResumeLayout(false);

		}
		#endregion

        private void ConnectionType_Load(object sender, System.EventArgs e)
        {
            //set Network Icon
            MultiIcon mIcon = new MultiIcon("NetworkWiz");
            Icon iconNetwork = mIcon.buildIcon(2);
            // Replaces the image loaded from resources in InitializeComponent. The serial and
            // disconnected boxes below are replaced the same way.
            Image oldImage = networkPictureBox.Image;
            networkPictureBox.Image = iconNetwork.ToBitmap();
            iconNetwork.Dispose();
            if (oldImage != null) oldImage.Dispose();

            //set serial icon
            mIcon = new MultiIcon("Serial");
            Icon iconSerial = mIcon.buildIcon(2);
            oldImage = serialPictureBox.Image;
            serialPictureBox.Image = iconSerial.ToBitmap();
            iconSerial.Dispose();
            if (oldImage != null) oldImage.Dispose();

            //set disconnected icon
            mIcon = new MultiIcon("Disconnected");
            Icon iconDisconnected = mIcon.buildIcon(2);
            oldImage = disconnectedPictureBox.Image;
            disconnectedPictureBox.Image = iconDisconnected.ToBitmap();
            iconDisconnected.Dispose();
            if (oldImage != null) oldImage.Dispose();

            //default to network printer
            networkRadioButton.Checked = true;

            Wizard.SetWizardButtons(WizardButton.Next);
        }

        /// <summary>
        /// Tells the Wizard page what the back page should be
        /// </summary>
        /// <returns>a string of the Page name to go back to</returns>
        protected override string OnWizardBack()
        {
            // Returns an empty string if Enter has never recorded a predecessor.
            return m_LastPage;
        }

        /// <summary>
        /// Tells the Wizard page what it's next page should be
        /// </summary>
        /// <returns>a string of the Page name to go next to</returns>
        protected override string OnWizardNext()
        {
            // This is set before branching, so the next page's Enter sees this page as its origin.
            Globals.LastPage = Name;

            // The buttons share a container, so at most one of these independent checks matches.
            // If none matches, the previous m_NextPage is returned, which starts out empty.
            if (networkRadioButton.Checked)
            {
                Globals.ConnectionType = ConnectionTypeEnum.network;
                m_NextPage = "NetworkType";
            }

            if (serialRadioButton.Checked)
            {
                Globals.ConnectionType = ConnectionTypeEnum.serial;
                m_NextPage = "SerialParameters";
            }
            
            if (disconnectedRadioButton.Checked)
            {
                Globals.ConnectionType = ConnectionTypeEnum.disconnected;
                m_NextPage = "PrinterModel";
            }

            return m_NextPage;
        }

        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void networkRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // This fires both when a button is checked and when it is unchecked, so one change
            // calls it twice.
            Wizard.SetWizardButtons(WizardButton.Next);
        }

        private void serialRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            Wizard.SetWizardButtons(WizardButton.Next);
        }

        private void disconnectedRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            Wizard.SetWizardButtons(WizardButton.Next);
        }

        private void ConnectionType_Enter(object sender, System.EventArgs e)
        {
            if (Name != Globals.LastPage)
            {
                // If we came from some other page, remember it for Back. If we came from the page
                // this one sent us to, restore Globals.LastPage to our own predecessor instead.
                if (Globals.LastPage != m_NextPage)
                {
                    m_LastPage = Globals.LastPage;
                }
                else
                    Globals.LastPage = m_LastPage;
            }
        }
    }

    /// <summary>
    /// class definition of the signature event arguments
    /// </summary>
    public class DeviceSignaturesEventArgs : EventArgs
    {
        /// <summary>
        /// This stays null until the setter runs. The property stores the array reference it is
        /// given.
        /// </summary>
        private string[] _signatures = null;
        public DeviceSignaturesEventArgs()
        {
        }

        public string[] Signatures
        {
            get{return _signatures;}
            set{_signatures = value;}
        }
    }
}
