/*
 * Collects an EAP-FAST user name and password, kept in Globals.EAP_Username and
 * Globals.EAP_Password between visits. Enter restores both boxes and the Back target. Next is
 * offered only while both fields are non-empty after trimming, and this is rechecked on every
 * change to either box. Next stores the values and moves to the "PAC" page.
 */
using System;
using System.Windows.Forms;

using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	public class EAPFAST : InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.ImageList imageList1;
		private string m_LastPage="";
		private string m_NextPage="";


		public EAPFAST()
		{
			InitializeComponent();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EAPFAST));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.usernameTextBox = new System.Windows.Forms.TextBox();
			this.usernameLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Set Up EAP-FAST";

			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Enter the EAP-FAST parameters.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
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
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(160, 108);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(144, 20);
			this.passwordTextBox.TabIndex = 28;
			this.passwordTextBox.TextChanged += new System.EventHandler(this.Password_Changed);
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(52, 112);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(104, 16);
			this.passwordLabel.TabIndex = 35;
			this.passwordLabel.Text = "Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(160, 84);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new System.Drawing.Size(144, 20);
			this.usernameTextBox.TabIndex = 27;
			this.usernameTextBox.TextChanged += new System.EventHandler(this.UserName_Changed);
			// 
			// usernameLabel
			// 
			this.usernameLabel.Location = new System.Drawing.Point(52, 88);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(104, 16);
			this.usernameLabel.TabIndex = 34;
			this.usernameLabel.Text = "User Name:";
			this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// EAPFAST
			// 
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.usernameTextBox);
			this.Controls.Add(this.usernameLabel);
			this.Name = "EAP-FAST";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.EAPFAST_Load);
			this.Enter += new System.EventHandler(this.EAPFAST_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.usernameLabel, 0);
			this.Controls.SetChildIndex(this.usernameTextBox, 0);
			this.Controls.SetChildIndex(this.passwordLabel, 0);
			this.Controls.SetChildIndex(this.passwordTextBox, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion




		private void EAPFAST_Load(object sender,System.EventArgs e)
		{

		}

		protected override string OnWizardNext()
		{
			// The user name is stored trimmed and the password exactly as entered; the Next check
			// requires both to be non-empty after trimming.
			Globals.EAP_Username = usernameTextBox.Text.Trim();
			Globals.EAP_Password = passwordTextBox.Text;

			// this.Name is "EAP-FAST", set in InitializeComponent, not the class name. That string
			// is what goes into Globals.LastPage and what Enter compares against.
			Globals.LastPage = this.Name;
			m_NextPage = "PAC";
			return m_NextPage;
			
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		private void EAPFAST_Enter(object sender, System.EventArgs e) 
		{


			// A return from "PAC" is recognised by Globals.LastPage matching m_NextPage. It
			// restores Globals.LastPage instead of replacing the Back target.
			if(this.Name != Globals.LastPage)
			{
				
				if(Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;

				}

			}

			usernameTextBox.Text=Globals.EAP_Username;
			passwordTextBox.Text=Globals.EAP_Password;

			// This is checked explicitly because assigning unchanged text raises no TextChanged.
			// The change handlers alone would leave the buttons as the previous page set them.
			if((usernameTextBox.Text.Trim().Length==0)||(passwordTextBox.Text.Trim().Length==0))
			{
				this.Wizard.SetWizardButtons(WizardButton.Back);
			}
			else
			{
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			}

		}



		private void UserName_Changed(object sender, System.EventArgs e)
		{

			// Both change handlers share this check, so editing either box can switch Next on or
			// off. A field of only spaces counts as empty.
			if((usernameTextBox.Text.Trim().Length==0)||(passwordTextBox.Text.Trim().Length==0))
			{
				this.Wizard.SetWizardButtons(WizardButton.Back);
			}
			else
			{
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next );
			}

		}

		private void Password_Changed(object sender, System.EventArgs e)
		{

			if((usernameTextBox.Text.Trim().Length==0)||(passwordTextBox.Text.Trim().Length==0))
			{
				this.Wizard.SetWizardButtons(WizardButton.Back);
			}
			else
			{
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next );
			}


		}


	}
}
