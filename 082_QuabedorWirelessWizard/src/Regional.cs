/*
 * Lets the user pick the printer's country or region and, while the set box is ticked, saves the
 * combo box text to Globals.Region on Next. Load shows the stored region. Enter records which page
 * led here, so Back can return to it, and makes the controls' enabled state match the box. Back
 * and Next return the page names held in the two string fields.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
    /// <summary>
    /// Wizard page for the country/region settings.
    /// </summary>
    public class Regional : Quabedor.WizardTemplate.InteriorWizardPage
    {
        private System.ComponentModel.IContainer components;
        private ImageList imageList1;
        private GroupBox groupBox1;
        private CheckBox setCheckBox;
        private Label countryLabel;
        private TextBox unlockTextBox;
        private Label unlockLabel;
        private ComboBox countryComboBox;
        /// <summary>
        /// Page name returned by Back; filled in by the Enter handler.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// Page name returned by Next, and compared on Enter to tell a return from the following
        /// page.
        /// </summary>
        private string m_NextPage = "";
        System.Collections.ArrayList pathsVisited = new System.Collections.ArrayList(10);

        public Regional()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Regional));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.setCheckBox = new System.Windows.Forms.CheckBox();
            this.unlockTextBox = new System.Windows.Forms.TextBox();
            this.unlockLabel = new System.Windows.Forms.Label();
            this.countryComboBox = new System.Windows.Forms.ComboBox();
            this.countryLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Name = "m_titleLabel";
            this.m_titleLabel.Text = "Setup Regional/Country Settings";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Name = "m_subtitleLabel";
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Select the country or region where the printer is located.";
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Name = "m_headerPanel";
            this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
            this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
            this.m_headerPicture.Name = "m_headerPicture";
            // 
            // m_headerSeparator
            // 
            this.m_headerSeparator.Name = "m_headerSeparator";
            this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
           // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.setCheckBox);
            this.groupBox1.Controls.Add(this.unlockTextBox);
            this.groupBox1.Controls.Add(this.unlockLabel);
            this.groupBox1.Controls.Add(this.countryComboBox);
            this.groupBox1.Controls.Add(this.countryLabel);
            this.groupBox1.Location = new System.Drawing.Point(120, 108);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 104);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Country/Region";
            // 
            // setCheckBox
            // 
            this.setCheckBox.Location = new System.Drawing.Point(20, 20);
            this.setCheckBox.Name = "setCheckBox";
            this.setCheckBox.Size = new System.Drawing.Size(248, 20);
            this.setCheckBox.TabIndex = 25;
            this.setCheckBox.Text = "Set Country/Region";
            this.setCheckBox.CheckedChanged += new System.EventHandler(this.setCheckBox_CheckedChanged);
            // 
            // unlockTextBox
            // 
            this.unlockTextBox.Location = new System.Drawing.Point(116, 72);
            this.unlockTextBox.Name = "unlockTextBox";
            this.unlockTextBox.PasswordChar = '*';
            this.unlockTextBox.Size = new System.Drawing.Size(144, 20);
            this.unlockTextBox.TabIndex = 24;
            this.unlockTextBox.Text = "";
            // 
            // unlockLabel
            // 
            this.unlockLabel.Location = new System.Drawing.Point(8, 76);
            this.unlockLabel.Name = "unlockLabel";
            this.unlockLabel.Size = new System.Drawing.Size(104, 16);
            this.unlockLabel.TabIndex = 23;
            this.unlockLabel.Text = "Unlock Code:";
            this.unlockLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // countryComboBox
            // 
            this.countryComboBox.Items.AddRange(new object[] {
                                                                 "USA (FCC)",
                                                                 "Canada (IC)",
                                                                 "EU (ETSI)",
                                                                 "Japan (MKK)"});
            this.countryComboBox.Location = new System.Drawing.Point(116, 48);
            this.countryComboBox.Name = "countryComboBox";
            this.countryComboBox.Size = new System.Drawing.Size(192, 21);
            this.countryComboBox.TabIndex = 13;
            this.countryComboBox.Text = "USA (FCC)";
            // 
            // countryLabel
            // 
            this.countryLabel.Location = new System.Drawing.Point(8, 52);
            this.countryLabel.Name = "countryLabel";
            this.countryLabel.Size = new System.Drawing.Size(104, 12);
            this.countryLabel.TabIndex = 9;
            this.countryLabel.Text = "Country/Region:";
            this.countryLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Regional
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "Regional";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.Regional_Load);
            this.Enter += new System.EventHandler(this.Regional_Enter);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void Regional_Load(object sender, System.EventArgs e)
        {
            // The combo box is not a drop-down list, so any stored text is shown, even if it
            // matches none of the listed items.
            countryComboBox.Text = Globals.Region;
        }

        protected override string OnWizardNext()
        {
            // The region is kept only while the set box is ticked.
            if (setCheckBox.Checked)
                Globals.Region = countryComboBox.Text;
            return m_NextPage;
         }

        protected override string OnWizardBack()
        {
            return m_LastPage;
        }

        private void Regional_Enter(object sender, System.EventArgs e)
        {
            // Skipped when Globals.LastPage already names this page. If another page led here, it
            // becomes the Back target. If the wizard came back from the next page,
            // Globals.LastPage is reset to this page's Back target. For example, with pages A,
            // Regional, B: arriving from A sets the target to A, and returning from B sets
            // Globals.LastPage back to A.
            if (this.Name != Globals.LastPage)
            {
                if (Globals.LastPage != m_NextPage)
                    m_LastPage = Globals.LastPage;
                else
                    Globals.LastPage = m_LastPage;
            }

            // Called directly because CheckedChanged does not fire when the box keeps its value,
            // so the controls would otherwise keep whatever enabled state they had.
            setCheckBox_CheckedChanged(sender, e);
       }

        private void setCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // The two labels and the two inputs are enabled or disabled together.
            if (setCheckBox.Checked == true)
            {
                countryLabel.Enabled = true;
                countryComboBox.Enabled = true;
                unlockLabel.Enabled = true;
                unlockTextBox.Enabled = true;
            }
            else
            {
                countryLabel.Enabled = false;
                countryComboBox.Enabled = false;
                unlockLabel.Enabled = false;
                unlockTextBox.Enabled = false;
            }
        }
    }
}
