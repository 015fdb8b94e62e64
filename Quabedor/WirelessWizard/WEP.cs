/*
 * Wizard page for the four WEP keys and the active key. On Load it copies the keys and the
 * active-key index from Globals into the controls. On Next it checks only the key chosen as active
 * and saves all four keys trimmed. It then names the next page, asking for confirmation if the
 * network type has changed. Globals.gobjDevice, set by WirelessWizard.GetForm, does the key
 * validation, so GetForm must run before Next is pressed. WEP_Enter and OnWizardBack work together
 * to remember which page led here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Wizard page for entering the WEP keys and selecting the active key.
	/// </summary>
	public class WEP : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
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

		/// <summary>
		/// Page name that OnWizardBack returns. It stays empty until WEP_Enter copies
		/// Globals.LastPage into it.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Page name chosen by the last Next. WEP_Enter compares it with Globals.LastPage to tell a
		/// return from that page apart from a fresh arrival.
		/// </summary>
		private string m_NextPage = "";
		private System.Windows.Forms.ImageList imageList1;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WEP));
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
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Setup WEP Encyption";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Enter the WEP keys and select a WEP Key to use for encryption.";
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
			// wepkey4TextBox
			// 
			this.wepkey4TextBox.Location = new System.Drawing.Point(257, 187);
			this.wepkey4TextBox.Name = "wepkey4TextBox";
			this.wepkey4TextBox.PasswordChar = '*';
			this.wepkey4TextBox.Size = new System.Drawing.Size(144, 20);
			this.wepkey4TextBox.TabIndex = 27;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(153, 189);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(71, 20);
			this.label6.TabIndex = 33;
			this.label6.Text = "WEP Key 4:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wepkey3TextBox
			// 
			this.wepkey3TextBox.Location = new System.Drawing.Point(257, 163);
			this.wepkey3TextBox.Name = "wepkey3TextBox";
			this.wepkey3TextBox.PasswordChar = '*';
			this.wepkey3TextBox.Size = new System.Drawing.Size(144, 20);
			this.wepkey3TextBox.TabIndex = 26;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(153, 165);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(71, 20);
			this.label5.TabIndex = 32;
			this.label5.Text = "WEP Key 3:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wepkey2TextBox
			// 
			this.wepkey2TextBox.Location = new System.Drawing.Point(257, 139);
			this.wepkey2TextBox.Name = "wepkey2TextBox";
			this.wepkey2TextBox.PasswordChar = '*';
			this.wepkey2TextBox.Size = new System.Drawing.Size(144, 20);
			this.wepkey2TextBox.TabIndex = 25;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(153, 140);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 20);
			this.label3.TabIndex = 31;
			this.label3.Text = "WEP Key 2:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wepkey1TextBox
			// 
			this.wepkey1TextBox.Location = new System.Drawing.Point(257, 115);
			this.wepkey1TextBox.Name = "wepkey1TextBox";
			this.wepkey1TextBox.PasswordChar = '*';
			this.wepkey1TextBox.Size = new System.Drawing.Size(144, 20);
			this.wepkey1TextBox.TabIndex = 24;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(153, 115);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(71, 20);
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
			this.activekeyComboBox.Location = new System.Drawing.Point(257, 211);
			this.activekeyComboBox.Name = "activekeyComboBox";
			this.activekeyComboBox.Size = new System.Drawing.Size(120, 21);
			this.activekeyComboBox.TabIndex = 28;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(153, 213);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 21);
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
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void WEP_Load(object sender, System.EventArgs e)
		{
			wepkey1TextBox.Text = Globals.WEPKey1;
			wepkey2TextBox.Text = Globals.WEPKey2;
			wepkey3TextBox.Text = Globals.WEPKey3;
			wepkey4TextBox.Text = Globals.WEPKey4;
			// ActiveWEPkey holds the combo index as text, so "0" selects "None" and "2" selects
			// "2". Text that is not a number makes Int16.Parse throw, and a number outside 0–4
			// makes SelectedIndex throw.
			activekeyComboBox.SelectedIndex = Int16.Parse(Globals.ActiveWEPkey);

		}

		/// <summary>
		/// Returns null after every error message and otherwise the next page name. Keys that are
		/// not the active one are saved without validation.
		/// </summary>
		protected override string OnWizardNext()
		{
			try
			{
				// At most one of these four blocks runs, the one whose number matches the combo
				// text. Empty text gets its own message, and any exception from ValidateWepKey
				// shows the format rules. For example, active "3" with key 3 empty shows "Please
				// enter WEP key 3!".
				if (activekeyComboBox.Text.Equals("1"))
				{
					if (wepkey1TextBox.Text.Equals(""))
					{
						MessageBox.Show(this, "Please enter WEP key 1!", "Error");
						return null;
					}
					Globals.gobjDevice.ValidateWepKey(wepkey1TextBox.Text);
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "A WEP key can be empty, contain a alphanumeric value or contain a hexadecimal value. An alphanumeric value must be 5 or 13 characters. A hexadecimal value must start with 0x followed by 10 or 26 hexadecimal digits.", "Error");
				return null;
			}

			try
			{
				if (activekeyComboBox.Text.Equals("2"))
				{
					if (wepkey2TextBox.Text.Equals(""))
					{
						MessageBox.Show(this, "Please enter WEP key 2!", "Error");
						return null;
					}
					Globals.gobjDevice.ValidateWepKey(wepkey2TextBox.Text);
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "A WEP key can be empty, contain a alphanumeric value or contain a hexadecimal value. An alphanumeric value must be 5 or 13 characters. A hexadecimal value must start with 0x followed by 10 or 26 hexadecimal digits.", "Error");
				return null;
			}

			try
			{
				if (activekeyComboBox.Text.Equals("3"))
				{
					if (wepkey3TextBox.Text.Equals(""))
					{
						MessageBox.Show(this, "Please enter WEP key 3!", "Error");
						return null;
					}
					Globals.gobjDevice.ValidateWepKey(wepkey3TextBox.Text);
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "A WEP key can be empty, contain a alphanumeric value or contain a hexadecimal value. An alphanumeric value must be 5 or 13 characters. A hexadecimal value must start with 0x followed by 10 or 26 hexadecimal digits.", "Error");
				return null;
			}

			try
			{
				if (activekeyComboBox.Text.Equals("4"))
				{
					if (wepkey4TextBox.Text.Equals(""))
					{
						MessageBox.Show(this, "Please enter WEP key 4!", "Error");
						return null;
					}
					Globals.gobjDevice.ValidateWepKey(wepkey4TextBox.Text);
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "A WEP key can be empty, contain a alphanumeric value or contain a hexadecimal value. An alphanumeric value must be 5 or 13 characters. A hexadecimal value must start with 0x followed by 10 or 26 hexadecimal digits.", "Error");
				return null;
			}

			// Index 0 is "None" and -1 means no selection. Neither matched any block above, so
			// this check is what rejects them.
			if (activekeyComboBox.SelectedIndex < 1)
			{
				MessageBox.Show(this, "Please select an Active WEP key!", "Error");
				return null;
			}

			// Validation above saw the untrimmed text, and only the stored values are trimmed.
			Globals.WEPKey1 = wepkey1TextBox.Text.Trim();
			Globals.WEPKey2 = wepkey2TextBox.Text.Trim();
			Globals.WEPKey3 = wepkey3TextBox.Text.Trim();
			Globals.WEPKey4 = wepkey4TextBox.Text.Trim();
			// Stored as the index string that WEP_Load parses back.
			Globals.ActiveWEPkey = activekeyComboBox.SelectedIndex.ToString();

			// Recorded so that WEP_Enter can detect a later return to this page.
			Globals.LastPage = this.Name;

			// if network type changed, remove printer from printset!

			if (Globals.NewCPUBoard)
			{
				// Only a new CPU board with a changed network type asks the user. Cancel makes
				// "WEP", this page itself, the next page, while OK goes to "Download".
				if (Globals.NetworkType != Globals.LastNetworkType)
				{
					if (MessageBox.Show("Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?","Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
					{
						// go back to security page
						m_NextPage = "WEP";
					}
					else
					{
						m_NextPage = "Download";
					}
				}
				else
				{
					m_NextPage = "Download";
				}
			}
			else
			{
				m_NextPage = "Download";
			}

			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		/// <summary>
		/// Does nothing if Globals.LastPage already names this page. If Globals.LastPage is some
		/// other page than m_NextPage, that page becomes the Back target. If it equals m_NextPage
		/// (for example "Download"), the user came back from there, so Globals.LastPage is reset to
		/// the stored Back target.
		/// </summary>
		private void WEP_Enter(object sender, System.EventArgs e)
		{
			// retain 'Back' button reference
			if (this.Name != Globals.LastPage)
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
	}
}
