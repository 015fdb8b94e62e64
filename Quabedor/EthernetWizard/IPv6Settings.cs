/*
 * Wizard page where the user chooses whether to send IPv6 settings, picks an assignment method
 * and, for the manual method, types an address. On load it fills the localized labels and the
 * method list from Globals, then selects the stored method. OnWizardNext checks the address,
 * writes the choices back to Globals and names "Download" as the next page. The Enter handler and
 * OnWizardBack use Globals.LastPage and m_LastPage to track which page Back returns to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;
using Quabedor.Shared.IPv6;

namespace Quabedor.EthernetWizard
{
    public class IPv6Settings : Quabedor.WizardTemplate.InteriorWizardPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ComboBox IPv6SelectionComboBox;
        private System.Windows.Forms.Label lblIPv6AssignmentMethod;
        private System.Windows.Forms.TextBox IPv6AddressTextBox;
        private System.Windows.Forms.Label lblIPv6Address;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox chkSetIPv6Parameters;
        private System.Windows.Forms.GroupBox grpBoxIPv6Parameters;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Page name returned by OnWizardBack; set by the Enter handler when the page is reached
        /// going forward.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// Stays empty until OnWizardNext gets past validation, then holds "Download"; the Enter
        /// handler also compares against it.
        /// </summary>
        private string m_NextPage = "";

        #region Constructor
        public IPv6Settings()
        {
            InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPv6Settings));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.IPv6SelectionComboBox = new System.Windows.Forms.ComboBox();
            this.lblIPv6AssignmentMethod = new System.Windows.Forms.Label();
            this.IPv6AddressTextBox = new System.Windows.Forms.TextBox();
            this.lblIPv6Address = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkSetIPv6Parameters = new System.Windows.Forms.CheckBox();
            this.grpBoxIPv6Parameters = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.grpBoxIPv6Parameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Set IPv6 Parameters";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(371, 26);
            this.m_subtitleLabel.Text = "Set the basic IPv6 configuration parameters for your Ethernet network.";
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Size = new System.Drawing.Size(573, 58);
            // 
            // m_headerPicture
            // 
            this.m_headerPicture.Location = new System.Drawing.Point(518, 4);
            // 
            // m_headerSeparator
            // 
            this.m_headerSeparator.Size = new System.Drawing.Size(570, 3);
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
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(77, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(422, 43);
            this.label1.TabIndex = 38;
            this.label1.Text = "IPv6 is a new standard designed to increase the number of IP addresses available.  Your network must be set up to support IPv6 in order for you to set up your printers to use IPv6 addresses.";
            // 
            // IPv6SelectionComboBox
            // 
            this.IPv6SelectionComboBox.BackColor = System.Drawing.Color.White;
            this.IPv6SelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IPv6SelectionComboBox.ItemHeight = 13;
            this.IPv6SelectionComboBox.Location = new System.Drawing.Point(159, 24);
            this.IPv6SelectionComboBox.Name = "IPv6SelectionComboBox";
            this.IPv6SelectionComboBox.Size = new System.Drawing.Size(191, 21);
            this.IPv6SelectionComboBox.TabIndex = 39;
            this.IPv6SelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.IPv6SelectionComboBox_SelectedIndexChanged);
            // 
            // lblIPv6AssignmentMethod
            // 
            this.lblIPv6AssignmentMethod.AutoSize = true;
            this.lblIPv6AssignmentMethod.Location = new System.Drawing.Point(6, 27);
            this.lblIPv6AssignmentMethod.Name = "lblIPv6AssignmentMethod";
            this.lblIPv6AssignmentMethod.Size = new System.Drawing.Size(116, 13);
            this.lblIPv6AssignmentMethod.TabIndex = 42;
            this.lblIPv6AssignmentMethod.Text = "IP Assignment Method:";
            // 
            // IPv6AddressTextBox
            // 
            this.IPv6AddressTextBox.Location = new System.Drawing.Point(159, 55);
            this.IPv6AddressTextBox.Name = "IPv6AddressTextBox";
            this.IPv6AddressTextBox.Size = new System.Drawing.Size(191, 20);
            this.IPv6AddressTextBox.TabIndex = 44;
            // 
            // lblIPv6Address
            // 
            this.lblIPv6Address.AutoSize = true;
            this.lblIPv6Address.Location = new System.Drawing.Point(6, 58);
            this.lblIPv6Address.Name = "lblIPv6Address";
            this.lblIPv6Address.Size = new System.Drawing.Size(61, 13);
            this.lblIPv6Address.TabIndex = 45;
            this.lblIPv6Address.Text = "IP Address:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // chkSetIPv6Parameters
            // 
            this.chkSetIPv6Parameters.AutoSize = true;
            this.chkSetIPv6Parameters.Location = new System.Drawing.Point(80, 132);
            this.chkSetIPv6Parameters.Name = "chkSetIPv6Parameters";
            this.chkSetIPv6Parameters.Size = new System.Drawing.Size(122, 17);
            this.chkSetIPv6Parameters.TabIndex = 47;
            this.chkSetIPv6Parameters.Text = "Set IPv6 parameters";
            this.chkSetIPv6Parameters.UseVisualStyleBackColor = true;
            this.chkSetIPv6Parameters.CheckedChanged += new System.EventHandler(this.chkSetIPv6Parameters_CheckedChanged);
            // 
            // grpBoxIPv6Parameters
            // 
            this.grpBoxIPv6Parameters.Controls.Add(this.lblIPv6AssignmentMethod);
            this.grpBoxIPv6Parameters.Controls.Add(this.IPv6SelectionComboBox);
            this.grpBoxIPv6Parameters.Controls.Add(this.lblIPv6Address);
            this.grpBoxIPv6Parameters.Controls.Add(this.IPv6AddressTextBox);
            this.grpBoxIPv6Parameters.Location = new System.Drawing.Point(80, 166);
            this.grpBoxIPv6Parameters.Name = "grpBoxIPv6Parameters";
            this.grpBoxIPv6Parameters.Size = new System.Drawing.Size(362, 89);
            this.grpBoxIPv6Parameters.TabIndex = 48;
            this.grpBoxIPv6Parameters.TabStop = false;
            this.grpBoxIPv6Parameters.Text = "IPv6 parameters";
            // 
            // IPv6Settings
            // 
            this.Controls.Add(this.grpBoxIPv6Parameters);
            this.Controls.Add(this.chkSetIPv6Parameters);
            this.Controls.Add(this.label1);
            this.Name = "IPv6Settings";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.IPv6Settings_Load);
            this.Enter += new System.EventHandler(this.IPv6Settings_Enter);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.chkSetIPv6Parameters, 0);
            this.Controls.SetChildIndex(this.grpBoxIPv6Parameters, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.grpBoxIPv6Parameters.ResumeLayout(false);
            this.grpBoxIPv6Parameters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Eventhandler
        private void IPv6Settings_Load(System.Object sender, System.EventArgs e)
        {
            m_titleLabel.Text = AppCfg.Globals.GetString("Network_Label_SetIPv6");
            m_subtitleLabel.Text = AppCfg.Globals.GetString("WSWizard_Label_SetIPv6Config");
            label1.Text = AppCfg.Globals.GetString("Network_Label_IPv6");
            chkSetIPv6Parameters.Text = AppCfg.Globals.GetString("Network_CheckBox_SetIPv6");
            grpBoxIPv6Parameters.Text = AppCfg.Globals.GetString("Network_Group_IPv6");
            lblIPv6Address.Text = Globals.IPv6IPAddressString;
            lblIPv6AssignmentMethod.Text = Globals.IPv6IPAssignmentMethodString;
            IPv6SelectionComboBox.Items.AddRange(Globals.IPv6AssignmentMethods);
            string s = Globals.IPv6Selection;
            // The stored selection is looked up in the positions array, and that same index is
            // used for the combo items and for the field names in SetControls, so these arrays
            // must stay in step.
            int i = Array.IndexOf(Globals.IPv6AssignmentMethodsPositions, s);
            IPv6SelectionComboBox.SelectedIndex = i;
            // Setting SelectedIndex may already have raised SelectedIndexChanged; this call covers
            // the case where the index did not change.
            SetControls();
            // The designer leaves the box unchecked, so this raises CheckedChanged, which enables
            // the combo and recomputes the text box state.
            chkSetIPv6Parameters.Checked = true;
            IPv6AddressTextBox.Text = Globals.IPv6Address;
        }

        protected override string OnWizardNext()
        {
            try
            {
                //------------------------------------------
                //* Check for error *
                //------------------------------------------
                string strErrorMessage = string.Empty;
                // The address is checked only while its text box is enabled, which happens only
                // when the box is ticked and the "Manual" method is selected.
                if (IPv6AddressTextBox.Enabled && !IPV6Address.ValidAddressWithPrefix(IPv6AddressTextBox.Text))
                    strErrorMessage += AppCfg.Globals.GetString("ESW_IPv6Settings_OnWizardNext_InvalisIPv6Address") + "\r\n\r\n";

                if (strErrorMessage.Length > 0)
                {
                    CustomMessageBox1.ShowBox(this, strErrorMessage, AppCfg.Globals.GetString("General_String_Error"),
                                              AppCfg.Globals.GetString("Dialog_Button_OK"));
                    // Null is returned instead of a page name, so no next page is given and the
                    // user stays here to correct the address.
                    return null;
                }

                //------------------------------------------
                //* Save user selections on this page *
                //------------------------------------------
                if (chkSetIPv6Parameters.Checked)
                {
                    Globals.SetIPv6Setting = true;
                    // Only index 0 stores the typed address; for any other method
                    // Globals.IPv6Address keeps its earlier value.
                    if (IPv6SelectionComboBox.SelectedIndex == 0)
                    {
                        Globals.IPv6Selection = Globals.IPv6AssignmentMethodsPositions[IPv6SelectionComboBox.SelectedIndex];
                        Globals.IPv6Address = IPv6AddressTextBox.Text;
                    }
                    else
                    {
                        Globals.IPv6Selection = Globals.IPv6AssignmentMethodsPositions[IPv6SelectionComboBox.SelectedIndex];
                    }
                }
                else
                {
                    Globals.SetIPv6Setting = false;
                }
                // If the box is unticked, only the setting flag and this value are written here.
                Globals.LastPage = this.Name;
                m_NextPage = "Download";
            }
            catch { }
            // If an exception is caught, whatever m_NextPage already held is returned: empty on a
            // first attempt, "Download" after an earlier success.
            return m_NextPage;
        }

        protected override string OnWizardBack()
        {
            return m_LastPage;
        }

        protected override bool OnSetActive()
        {
            if (!base.OnSetActive()) return false;
            this.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back | WizardTemplate.WizardButton.Next);
            return true;
        }

        protected override bool OnKillActive()
        {
            // ContainerControl.Validate runs the child controls' validation and returns false if
            // it fails, which blocks leaving the page.
            return Validate();
        }

        private void IPv6Settings_Enter(System.Object sender, System.EventArgs e)
        {
            // Example: arriving from "Network", LastPage differs from "Download", so m_LastPage
            // becomes "Network"; coming back from "Download", LastPage is reset to "Network" so
            // Back still leads there.
            if (this.Name != Globals.LastPage)
            {
                if (Globals.LastPage != m_NextPage)
                    m_LastPage = Globals.LastPage;
                else
                    Globals.LastPage = m_LastPage;
            }
        }

        private void IPv6SelectionComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetControls();
        }
        #endregion

        #region Functions
        private void SetControls()
        {
            // Decided only from the field name at the selected index; the checkbox handler
            // separately disables everything when unticked.
            if (Globals.IPv6AssignmentMethodsFieldNames[IPv6SelectionComboBox.SelectedIndex] == "Manual")
                IPv6AddressTextBox.Enabled = true;
            else
                IPv6AddressTextBox.Enabled = false;
        }

        private void chkSetIPv6Parameters_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSetIPv6Parameters.Checked)
            {
                IPv6SelectionComboBox.Enabled = true;
                // Repeats the SetControls test so that ticking the box restores the text box state
                // for the current method.
                if (Globals.IPv6AssignmentMethodsFieldNames[IPv6SelectionComboBox.SelectedIndex] == "Manual")
                    IPv6AddressTextBox.Enabled = true;
                else
                    IPv6AddressTextBox.Enabled = false;
            }
            else
            {
                IPv6SelectionComboBox.Enabled = false;
                IPv6AddressTextBox.Enabled = false;
            }
        }
        #endregion
    }
}
