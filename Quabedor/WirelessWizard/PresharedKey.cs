/*
 * Takes the pre-shared key for the printer. Load fills the box from Globals.PresharedKey, and
 * every text change passes the text to Globals.gobjDevice.ValidatePresharedKey, enabling Next only
 * when that call does not throw. Next rejects empty text; otherwise it stores the trimmed key,
 * records this page as Globals.LastPage and goes to Download. On new boards with a changed network
 * type, cancelling the warning keeps the wizard on this page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
    /// <summary>
	/// Wizard page for entering the pre-shared key.
	/// </summary>
    public class PresharedKey : Quabedor.WizardTemplate.InteriorWizardPage
    {
        private Label label1;
        private System.ComponentModel.IContainer components;
        private ImageList imageList1;
        private TextBox presharedkeyTextBox;
        private RadioButton auth_noneRadioButton;
        private string m_LastPage = "";
        private string m_NextPage = "";

		public PresharedKey()
		{
			InitializeComponent();
		}

        protected override void Dispose( bool disposing )
        {
           if( disposing && (components != null) )
            components.Dispose();
         base.Dispose( disposing );
         }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresharedKey));
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.presharedkeyTextBox = new System.Windows.Forms.TextBox();
            this.auth_noneRadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            resources.ApplyResources(this.m_titleLabel, "m_titleLabel");
            // 
            // m_subtitleLabel
            // 
            resources.ApplyResources(this.m_subtitleLabel, "m_subtitleLabel");
            // 
            // m_headerPanel
            // 
            resources.ApplyResources(this.m_headerPanel, "m_headerPanel");
            // 
            // m_headerPicture
            // 
            resources.ApplyResources(this.m_headerPicture, "m_headerPicture");
            // 
            // m_headerSeparator
            // 
            resources.ApplyResources(this.m_headerSeparator, "m_headerSeparator");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            // 
            // presharedkeyTextBox
            // 
            resources.ApplyResources(this.presharedkeyTextBox, "presharedkeyTextBox");
            this.presharedkeyTextBox.Name = "presharedkeyTextBox";
            this.presharedkeyTextBox.TextChanged += new System.EventHandler(this.ButtonStatus);
            // 
            // auth_noneRadioButton
            // 
            resources.ApplyResources(this.auth_noneRadioButton, "auth_noneRadioButton");
            this.auth_noneRadioButton.Name = "auth_noneRadioButton";
            // 
            // PresharedKey
            // 
            this.Controls.Add(this.presharedkeyTextBox);
            this.Controls.Add(this.label1);
            this.Name = "PresharedKey";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.PresharedKey_Load);
            this.Enter += new System.EventHandler(this.PresharedKey_Enter);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.presharedkeyTextBox, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override string  OnWizardNext()
        {
            // Empty text stops here with a message and returns null instead of a page name.
            if (presharedkeyTextBox.Text == "")
            {
                MessageBox.Show(this, "Please enter PSK key.", "Error");
                return null;
            }

            // Set before the branch, so it names this page even when the warning is cancelled.
            Globals.LastPage = this.Name;
            Globals.PresharedKey = presharedkeyTextBox.Text.Trim();

            if (Globals.NewCPUBoard)
            {
                if (Globals.NetworkType != Globals.LastNetworkType)
                {
                    // Cancel returns this page's own name, keeping the wizard here with the key
                    // already stored.
                    if (MessageBox.Show("Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        m_NextPage = "PresharedKey";
                    else
                        m_NextPage = "Download";
                }
                else
                    m_NextPage = "Download";
            }
            else
                m_NextPage = "Download";
        
            return m_NextPage;
        }

        protected override string OnWizardBack()
        {
             return m_LastPage;
        }

        private void PresharedKey_Load(object sender, System.EventArgs e)
        {
            presharedkeyTextBox.Text = Globals.PresharedKey;
        }

        private void PresharedKey_Enter(object sender, System.EventArgs e)
        {
            // A page other than the next one becomes the Back target; a return from the next page
            // resets Globals.LastPage to that target.
            if (this.Name != Globals.LastPage)
            {
                if (Globals.LastPage != m_NextPage)
                    m_LastPage = Globals.LastPage;
                else
                    Globals.LastPage = m_LastPage;
            }
        }

        private void ButtonStatus(object sender, System.EventArgs e)
        {
            // Exceptions of any type from the validation call disable Next and leave only Back
            // enabled.
            try
            {
                Globals.gobjDevice.ValidatePresharedKey(presharedkeyTextBox.Text);
                this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
            }
            catch
            {
                this.Wizard.SetWizardButtons(WizardButton.Back);
            }
        }
    }
}
