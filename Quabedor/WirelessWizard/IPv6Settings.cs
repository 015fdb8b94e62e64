/*
 * Wizard page that collects optional IPv6 settings: whether to apply them, an assignment method
 * from a drop-down, and an address that can be edited only when the manual method is chosen. Load
 * fills the controls from localized strings and the shared Globals values. The check box and combo
 * handlers keep the enabled state of the other controls in step. OnWizardNext validates the
 * address, writes the choices back to Globals and names "SSID" as the next page, while the Enter
 * handler and m_LastPage track where Back should go.
 */
using System;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;
using Quabedor.Shared.IPv6;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Summary description for IPv6Settings.
	/// </summary>
	public class IPv6Settings : InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
		private ImageList imageList1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private CheckBox chkSetIPv6Parameters;
        private GroupBox grpBoxIPv6Parameters;
        private Label lblIPv6AssignmentMethod;
        private ComboBox IPv6SelectionComboBox;
        private Label lblIPv6Address;
        private TextBox IPv6AddressTextBox;
        private Label label1;
      
		
		
		/// <summary>
		/// m_LastPage holds the page this one was entered from, and Back returns it; m_NextPage
		/// stays empty until Next succeeds, then lets the Enter handler recognise a return from the
		/// following page.
		/// </summary>
		String m_LastPage = "";
		String m_NextPage = "";

        public IPv6Settings()
        {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPv6Settings));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkSetIPv6Parameters = new System.Windows.Forms.CheckBox();
            this.lblIPv6AssignmentMethod = new System.Windows.Forms.Label();
            this.IPv6SelectionComboBox = new System.Windows.Forms.ComboBox();
            this.lblIPv6Address = new System.Windows.Forms.Label();
            this.grpBoxIPv6Parameters = new System.Windows.Forms.GroupBox();
            this.IPv6AddressTextBox = new System.Windows.Forms.TextBox();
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
            this.m_subtitleLabel.Size = new System.Drawing.Size(458, 26);
            this.m_subtitleLabel.Text = "Set the basic IPv6 configuration parameters for your wireless network.";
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
            this.label1.Text = "IPv6 is a new standard designed to increase the number of IP addresses available." +
                "  Your network must be set up to support IPv6 in order for you to set up your print" +
                "ers to use IPv6 addresses.";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // chkSetIPv6Parameters
            // 
            this.chkSetIPv6Parameters.AutoSize = true;
            this.chkSetIPv6Parameters.Location = new System.Drawing.Point(80, 128);
            this.chkSetIPv6Parameters.Name = "chkSetIPv6Parameters";
            this.chkSetIPv6Parameters.Size = new System.Drawing.Size(122, 17);
            this.chkSetIPv6Parameters.TabIndex = 49;
            this.chkSetIPv6Parameters.Text = "Set IPv6 parameters";
            this.chkSetIPv6Parameters.UseVisualStyleBackColor = true;
            this.chkSetIPv6Parameters.CheckedChanged += new System.EventHandler(this.chkSetIPv6Parameters_CheckedChanged);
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
            // IPv6SelectionComboBox
            // 
            this.IPv6SelectionComboBox.BackColor = System.Drawing.Color.White;
            this.IPv6SelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IPv6SelectionComboBox.ItemHeight = 13;
            this.IPv6SelectionComboBox.Location = new System.Drawing.Point(165, 24);
            this.IPv6SelectionComboBox.Name = "IPv6SelectionComboBox";
            this.IPv6SelectionComboBox.Size = new System.Drawing.Size(185, 21);
            this.IPv6SelectionComboBox.TabIndex = 39;
            this.IPv6SelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.IPv6SelectionComboBox_SelectedIndexChanged);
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
            // grpBoxIPv6Parameters
            // 
            this.grpBoxIPv6Parameters.Controls.Add(this.lblIPv6AssignmentMethod);
            this.grpBoxIPv6Parameters.Controls.Add(this.IPv6SelectionComboBox);
            this.grpBoxIPv6Parameters.Controls.Add(this.lblIPv6Address);
            this.grpBoxIPv6Parameters.Controls.Add(this.IPv6AddressTextBox);
            this.grpBoxIPv6Parameters.Location = new System.Drawing.Point(80, 162);
            this.grpBoxIPv6Parameters.Name = "grpBoxIPv6Parameters";
            this.grpBoxIPv6Parameters.Size = new System.Drawing.Size(375, 97);
            this.grpBoxIPv6Parameters.TabIndex = 50;
            this.grpBoxIPv6Parameters.TabStop = false;
            this.grpBoxIPv6Parameters.Text = "IPv6 parameters";
            // 
            // IPv6AddressTextBox
            // 
            this.IPv6AddressTextBox.Location = new System.Drawing.Point(165, 55);
            this.IPv6AddressTextBox.Name = "IPv6AddressTextBox";
            this.IPv6AddressTextBox.Size = new System.Drawing.Size(185, 20);
            this.IPv6AddressTextBox.TabIndex = 44;
            // 
            // IPv6Settings
            // 
            this.Controls.Add(this.chkSetIPv6Parameters);
            this.Controls.Add(this.grpBoxIPv6Parameters);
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
            this.Controls.SetChildIndex(this.grpBoxIPv6Parameters, 0);
            this.Controls.SetChildIndex(this.chkSetIPv6Parameters, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.grpBoxIPv6Parameters.ResumeLayout(false);
            this.grpBoxIPv6Parameters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		
		private void IPv6Settings_Load(object sender, System.EventArgs e)
		{
			m_titleLabel.Text = AppCfg.Globals.GetString("Network_Label_SetIPv6");
			m_subtitleLabel.Text = AppCfg.Globals.GetString("WSWizard_Label_SetIPv6Config");
			label1.Text = AppCfg.Globals.GetString("Network_Label_IPv6");
			chkSetIPv6Parameters.Text = AppCfg.Globals.GetString("Network_CheckBox_SetIPv6");
			grpBoxIPv6Parameters.Text = AppCfg.Globals.GetString("Network_Group_IPv6");
			lblIPv6Address.Text = Globals.IPv6IPAddressString;
			lblIPv6AssignmentMethod.Text = Globals.IPv6IPAssignmentMethodString;

			// use globals strings for drop down list box
			IPv6SelectionComboBox.Items.Clear();
			IPv6SelectionComboBox.Items.AddRange(Globals.IPv6AssignmentMethods);

			// set value of IPv6 selection
			String posIPv6Selection = Globals.IPv6Selection;
			// Globals stores the method as a position string, so its index in
			// IPv6AssignmentMethodsPositions gives the combo index; Array.IndexOf returns -1 when
			// the string is not found, which leaves no item selected.
			int posIPv6 = Array.IndexOf(Globals.IPv6AssignmentMethodsPositions, posIPv6Selection);
			IPv6SelectionComboBox.SelectedIndex = posIPv6;

			SetControls();
			// The check box starts unchecked, so setting it true raises CheckedChanged, which
			// enables the combo box and recomputes the address box state from the selection.
			chkSetIPv6Parameters.Checked = true;
			IPv6AddressTextBox.Text = Globals.IPv6Address;
		}


		protected override string OnWizardNext()
		{
			try
			{	// validate user IPv6 address if it is enabled             
				// Build the error string if any would be found 
				string strValidationError = "";

				// See if the manually entered IPv6 Address is within the proper bounds.
				if ((IPv6AddressTextBox.Enabled) && (! IPV6Address.ValidAddressWithPrefix(IPv6AddressTextBox.Text)))
				{
					// The address is validated only while its box is enabled, so non-manual
					// methods and an unticked check box skip the check entirely.
					strValidationError = AppCfg.Globals.GetString("ESW_IPv6Settings_OnWizardNext_InvalisIPv6Address") + "\r\n\r\n";
				}

                // Display any error messages if any exist.
                if (strValidationError.Length > 0)
                {
                    // Globals is left untouched when validation fails, so nothing is saved until
                    // the address is accepted.
                    CustomMessageBox1.ShowBox(this, strValidationError, AppCfg.Globals.GetString("General_String_Error"),
                        AppCfg.Globals.GetString("Dialog_Button_OK"));
                    return null;
                }

				else
				{
				    //if we are manually setting the IPv6 parameters, save the parameters in globals
                    if (chkSetIPv6Parameters.Checked)
                    {
                        // Ticked means the chosen settings are applied; unticked clears only
                        // SetIPv6Setting and keeps the stored method and address for a later
                        // visit.
                        Globals.SetIPv6Setting = true;
                        // Index 0 is the only case that also stores the typed address; other
                        // methods store just their position string and leave Globals.IPv6Address
                        // as it was.
                        if (IPv6SelectionComboBox.SelectedIndex == 0)
                        {
                            Globals.IPv6Selection = Globals.IPv6AssignmentMethodsPositions[IPv6SelectionComboBox.SelectedIndex];
                            Globals.IPv6Address = IPv6AddressTextBox.Text;
                        }
                        else
                            Globals.IPv6Selection = Globals.IPv6AssignmentMethodsPositions[IPv6SelectionComboBox.SelectedIndex];
                    }
                    else
                        Globals.SetIPv6Setting = false;
                    
                    // Recording this page as LastPage tells the next page's Enter handler where it
                    // came from, and setting m_NextPage lets this page's Enter handler detect a
                    // return from "SSID".
                    Globals.LastPage = Name;
                    m_NextPage = "SSID";
                }

			}
			catch (Exception ex)
			{
				CustomMessageBox1.ShowBox(this, ex.Message, AppCfg.Globals.GetString("General_String_Error"),
					AppCfg.Globals.GetString("Dialog_Button_OK"));
				return null;
			}
			
			// If an exception occurs, the error is shown and null keeps the wizard on this page.
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		protected override bool OnSetActive()
		{
			// When the base refuses activation, the wizard buttons are left unchanged.
			if (!base.OnSetActive())
				return false;

			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			
			return true;
		}

		protected override bool OnKillActive()
		{
			// Leaving the page is allowed only when Validate, inherited from the container
			// control, reports success.
			bool validInput = Validate();

			return validInput;
		}


		private void IPv6Settings_Enter(object sender, System.EventArgs e)
		{
			// Example: entered from a page named P, LastPage is P, so m_LastPage becomes P. After
			// Next, LastPage is this page's name; if LastPage is later "SSID" when this page is
			// entered again, it equals m_NextPage and is reset to P, so Back from here still leads
			// to P. Entering with LastPage equal to this page's own name changes nothing.
			if (Name != Globals.LastPage)
			{
				if (Globals.LastPage == m_NextPage)
				{
					Globals.LastPage = m_LastPage;
				}
				else
				{
					m_LastPage = Globals.LastPage;
				}
			}
		}


        private void IPv6SelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetControls();
        }
		
        //set IPv6Address enable to true if user selects manually set IPv6 address assignment method
        private void SetControls()
        {
            // When SelectedIndex is -1, for example when the stored selection was not found on
            // load, the address box is disabled.
            if (IPv6SelectionComboBox.SelectedIndex >= 0 && Globals.IPv6AssignmentMethodsFieldNames[IPv6SelectionComboBox.SelectedIndex].Equals("Manual"))
                this.IPv6AddressTextBox.Enabled = true;
            else
                this.IPv6AddressTextBox.Enabled = false;
        }

        /// <summary>
        /// Unticking disables both controls; ticking re-enables the combo box and applies the same
        /// manual-method test as SetControls to the address box.
        /// </summary>
        private void chkSetIPv6Parameters_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSetIPv6Parameters.Checked)
            {
                this.IPv6SelectionComboBox.Enabled = true;
                if (IPv6SelectionComboBox.SelectedIndex >= 0 && Globals.IPv6AssignmentMethodsFieldNames[IPv6SelectionComboBox.SelectedIndex].Equals("Manual"))
                    this.IPv6AddressTextBox.Enabled = true;
                else
                    this.IPv6AddressTextBox.Enabled = false;
                
            }
            else
            {
                this.IPv6SelectionComboBox.Enabled = false;
                this.IPv6AddressTextBox.Enabled = false;
            }
        }

        
    }
}
