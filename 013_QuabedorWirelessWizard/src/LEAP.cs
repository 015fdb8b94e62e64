/*
 * Collects the LEAP user name and password. Enter fills both boxes from Globals, and Next stores
 * them back (the user name trimmed) and always moves on to the Download page. It keeps the same LastPage
 * bookkeeping as the TCP/IP page to know where Back leads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	public class LEAP : InteriorWizardPage
	{
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.ImageList imageList1;
		#region windows controls stuff
		private System.ComponentModel.IContainer components = null;
		#endregion

		//class fields
		private string m_LastPage = "";				// The page we came from
		private string m_NextPage = "";

		public LEAP()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#region windows controls stuff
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
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LEAP));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.usernameTextBox = new System.Windows.Forms.TextBox();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Set Up LEAP";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Enter the LEAP parameters.";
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
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(128, 116);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(144, 20);
			this.passwordTextBox.TabIndex = 21;
			this.passwordTextBox.Text = "";
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(20, 120);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(104, 16);
			this.passwordLabel.TabIndex = 23;
			this.passwordLabel.Text = "Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(128, 92);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new System.Drawing.Size(144, 20);
			this.usernameTextBox.TabIndex = 20;
			this.usernameTextBox.Text = "";
			// 
			// usernameLabel
			// 
			this.usernameLabel.Location = new System.Drawing.Point(20, 96);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(104, 16);
			this.usernameLabel.TabIndex = 22;
			this.usernameLabel.Text = "User Name:";
			this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LEAP
			// 
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.usernameTextBox);
			this.Controls.Add(this.usernameLabel);
			this.Name = "LEAP";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.LEAP_Load);
			this.Enter += new System.EventHandler(this.LEAP_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.usernameLabel, 0);
			this.Controls.SetChildIndex(this.usernameTextBox, 0);
			this.Controls.SetChildIndex(this.passwordLabel, 0);
			this.Controls.SetChildIndex(this.passwordTextBox, 0);
			this.ResumeLayout(false);

		}
		#endregion

		private void LEAP_Load(object sender, System.EventArgs e)
		{
			
		}

		protected override string OnWizardNext()
		{
			// Surrounding spaces are dropped from the user name, and empty values pass through unchecked.
			Globals.EAP_Username = usernameTextBox.Text.Trim();
			Globals.EAP_Password = passwordTextBox.Text;

			m_NextPage = "Download";
			Globals.LastPage = Name;
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return this.m_LastPage;
		}

		private void LEAP_Enter(object sender, System.EventArgs e)
		{
			// Same Back bookkeeping as IPSettings_Enter: a return from "Download" resets
			// Globals.LastPage to the page this one was first entered from.
			if (Name != Globals.LastPage)
			{
				if (Globals.LastPage != this.m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = this.m_LastPage;
				}
			}

			// Reloaded on every entry, so a return shows the values stored by Next.
			usernameTextBox.Text = Globals.EAP_Username;	
			passwordTextBox.Text = Globals.EAP_Password;	
		}
	}
}
