/*
 * Lets the user enter the four WEP keys and choose the active one, reading and writing the same
 * Globals fields that the welcome page fills from the printer. WEP_Load copies the stored keys
 * into the masked text boxes and selects the active key. OnWizardNext checks every key through the
 * device and refuses "None" before it saves and moves to "Download". WEP_Enter and OnWizardBack
 * record which page led here, so Back returns to it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.WizardTemplate;
using Quabedor.Shared;

namespace Quabedor.WirelessWizard
{
	public class WEP : InteriorWizardPage
	{
    // Designer fields
    private System.Windows.Forms.TextBox wepkey4TextBox;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox wepkey3TextBox;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox wepkey2TextBox;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox wepkey1TextBox;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox activekeyComboBox;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ImageList imageList1;

    //global page navigation params
    private string m_LastPage = "";
    /// <summary>
    /// m_NextPage is set only in OnWizardNext, so WEP_Enter can treat an arrival from "Download" as
    /// Back only after this page has gone forward once.
    /// </summary>
    private string m_NextPage = "";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WEP()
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
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WEP));
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.wepkey4TextBox = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.wepkey3TextBox = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.wepkey2TextBox = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.wepkey1TextBox = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.activekeyComboBox = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // m_titleLabel
      // 
      this.m_titleLabel.Name = "m_titleLabel";
      this.m_titleLabel.Text = "Set Up WEP Encyption";

      // 
      // m_subtitleLabel
      // 
      this.m_subtitleLabel.Name = "m_subtitleLabel";
      this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
      this.m_subtitleLabel.Text = "Enter the WEP keys and select a WEP Key to use for encryption.";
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
      // imageList1
      // 
      this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // wepkey4TextBox
      // 
      this.wepkey4TextBox.Location = new System.Drawing.Point(132, 164);
      this.wepkey4TextBox.Name = "wepkey4TextBox";
      this.wepkey4TextBox.PasswordChar = '*';
      this.wepkey4TextBox.Size = new System.Drawing.Size(144, 20);
      this.wepkey4TextBox.TabIndex = 27;
      this.wepkey4TextBox.Text = "";
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(16, 168);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(104, 16);
      this.label6.TabIndex = 33;
      this.label6.Text = "WEP Key 4:";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // wepkey3TextBox
      // 
      this.wepkey3TextBox.Location = new System.Drawing.Point(132, 140);
      this.wepkey3TextBox.Name = "wepkey3TextBox";
      this.wepkey3TextBox.PasswordChar = '*';
      this.wepkey3TextBox.Size = new System.Drawing.Size(144, 20);
      this.wepkey3TextBox.TabIndex = 26;
      this.wepkey3TextBox.Text = "";
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(16, 144);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(104, 16);
      this.label5.TabIndex = 32;
      this.label5.Text = "WEP Key 3:";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // wepkey2TextBox
      // 
      this.wepkey2TextBox.Location = new System.Drawing.Point(132, 116);
      this.wepkey2TextBox.Name = "wepkey2TextBox";
      this.wepkey2TextBox.PasswordChar = '*';
      this.wepkey2TextBox.Size = new System.Drawing.Size(144, 20);
      this.wepkey2TextBox.TabIndex = 25;
      this.wepkey2TextBox.Text = "";
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(16, 120);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(104, 16);
      this.label3.TabIndex = 31;
      this.label3.Text = "WEP Key 2:";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // wepkey1TextBox
      // 
      this.wepkey1TextBox.Location = new System.Drawing.Point(132, 92);
      this.wepkey1TextBox.Name = "wepkey1TextBox";
      this.wepkey1TextBox.PasswordChar = '*';
      this.wepkey1TextBox.Size = new System.Drawing.Size(144, 20);
      this.wepkey1TextBox.TabIndex = 24;
      this.wepkey1TextBox.Text = "";
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(16, 96);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(104, 16);
      this.label4.TabIndex = 30;
      this.label4.Text = "WEP Key 1:";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // activekeyComboBox
      // 
      this.activekeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.activekeyComboBox.Items.AddRange(new object[] {
            "None",
            "1",
            "2",
            "3",
            "4"});
      this.activekeyComboBox.Location = new System.Drawing.Point(132, 188);
      this.activekeyComboBox.Name = "activekeyComboBox";
      this.activekeyComboBox.Size = new System.Drawing.Size(120, 21);
      this.activekeyComboBox.TabIndex = 28;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(12, 192);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(116, 12);
      this.label2.TabIndex = 29;
      this.label2.Text = "Active WEP Key:";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // WEP
      // 
      this.Controls.Add(this.wepkey4TextBox);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.wepkey3TextBox);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.wepkey2TextBox);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.wepkey1TextBox);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.activekeyComboBox);
      this.Controls.Add(this.label2);
      this.Name = "WEP";
      this.Size = new System.Drawing.Size(576, 312);
      this.Load += new System.EventHandler(this.WEP_Load);
      this.Enter += new System.EventHandler(this.WEP_Enter);
      this.Controls.SetChildIndex(this.m_headerPanel, 0);
      this.Controls.SetChildIndex(this.m_headerSeparator, 0);
      this.Controls.SetChildIndex(this.m_titleLabel, 0);
      this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
      this.Controls.SetChildIndex(this.m_headerPicture, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.activekeyComboBox, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this.wepkey1TextBox, 0);
      this.Controls.SetChildIndex(this.label3, 0);
      this.Controls.SetChildIndex(this.wepkey2TextBox, 0);
      this.Controls.SetChildIndex(this.label5, 0);
      this.Controls.SetChildIndex(this.wepkey3TextBox, 0);
      this.Controls.SetChildIndex(this.label6, 0);
      this.Controls.SetChildIndex(this.wepkey4TextBox, 0);
      this.ResumeLayout(false);

    }
		#endregion

    private void WEP_Load(object sender, System.EventArgs e)
    {
      wepkey1TextBox.Text = Globals.WEPKey1;
      wepkey2TextBox.Text = Globals.WEPKey2;
      wepkey3TextBox.Text = Globals.WEPKey3;
      wepkey4TextBox.Text = Globals.WEPKey4;
      // The combo items are "None", "1" to "4", so the index equals the key number: "0" selects
      // None and "3" selects key 3. A value that is not a number, or lies outside 0 to 4, throws
      // here.
      activekeyComboBox.SelectedIndex = Int16.Parse(Globals.ActiveWEPkey);
    }

    /// <summary>
    /// Keys are checked in order, and the first one that ValidateWepKey throws on stops the page;
    /// returning null keeps the wizard here with the typed text intact.
    /// </summary>
    protected override string OnWizardNext()
    {
        //do validations
        try
        {
          // Check WEP key
          Globals.gobjDevice.ValidateWepKey(wepkey1TextBox.Text);
        }

        catch(Exception)
        {
          MessageBox.Show(this,"Please enter WEP key 1!", "Error");
          return null;
        }

        try
        {
          // Check WEP key
          Globals.gobjDevice.ValidateWepKey(wepkey2TextBox.Text);
        }

        catch(Exception)
        {
          MessageBox.Show(this,"Please enter WEP key 2!", "Error");
          return null;
        }

        try
        {
          // Check WEP key
          Globals.gobjDevice.ValidateWepKey(wepkey3TextBox.Text);
        }

        catch(Exception)
        {
          MessageBox.Show(this,"Please enter WEP key 3!", "Error");
          return null;
        }

        try
        {
          // Check WEP key
          Globals.gobjDevice.ValidateWepKey(wepkey4TextBox.Text);
        }

        catch(Exception)
        {
          MessageBox.Show(this,"Please enter WEP key 4!", "Error");
          return null;
        }

        // Index 0 is "None" and -1 means nothing is selected; both are refused, so the saved
        // active key is always 1 to 4.
        if (activekeyComboBox.SelectedIndex < 1)
        {
          MessageBox.Show(this,"Please select an Active WEP key!", "Error");
          return null;
        }

      //save info on this page
      Globals.WEPKey1 = wepkey1TextBox.Text.Trim();
      Globals.WEPKey2 = wepkey2TextBox.Text.Trim();
      Globals.WEPKey3 = wepkey3TextBox.Text.Trim();
      Globals.WEPKey4 = wepkey4TextBox.Text.Trim();
      // Stored as the index text, for example "2"; the welcome page maps any value other than "0"
      // without EAP or WPA to authentication type 1.
      Globals.ActiveWEPkey = activekeyComboBox.SelectedIndex.ToString();

      //set last page before navigating
      Globals.LastPage = this.Name;

      //save where to go from here
      m_NextPage = "Download";

      //return new page to jump to
      return m_NextPage;
    }

    protected override string OnWizardBack()
    {
      // Empty until WEP_Enter has recorded a previous page.
      return m_LastPage;
    }

    /// <summary>
    /// Example: entering from a page that set Globals.LastPage to "X" stores "X"; coming back with
    /// Globals.LastPage equal to "Download" resets Globals.LastPage to that stored "X" instead.
    /// </summary>
    private void WEP_Enter(object sender, System.EventArgs e)
    {
      //set last page
      //if we're not from the last page or we're not going to the next page
      if (this.Name != Globals.LastPage)
      {
        //and we came from the next page
        if (Globals.LastPage != m_NextPage)
        {
          //set our last page to be the global last page
          m_LastPage = Globals.LastPage;
        }
        //otherwise, we must be going Back so we reset the var and return
        else
          Globals.LastPage = m_LastPage;
      }
    }
	}
}
