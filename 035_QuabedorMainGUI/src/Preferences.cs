/*
 * A preferences dialog that copies printer-naming and IP-import choices from
 * Application.Instance.Settings into its controls, keeps a sample printer name in lblExample in
 * step as the user edits, and writes the choices back as strings only when OK is clicked.
 * Preferences_Load fills the controls first and sets dialogLoaded last. The radio-button and text
 * handlers do nothing until that flag is set. The stored values are "Yes"/"No", "Text-" plus the
 * text or "ModelName", "MACBDA" or "SerialNumber", and "NotImport" or "Import".
 */
using System;
using System.Windows.Forms;
using Quabedor.LanguageWizard;

namespace Quabedor.MainGUI
{
	public class Preferences : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rdoBtnModelName;
		private System.Windows.Forms.RadioButton rdoBtnText;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPrinterName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rdoBtnMACBDA;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton rdoBtnSerialNumber;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblExample;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Stays false while Preferences_Load sets Checked and Text, so the handlers it triggers
		/// neither warn nor truncate txtText. It becomes true once loading ends.
		/// </summary>
		private bool dialogLoaded = false;
		private System.Windows.Forms.TabPage tabImport;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rdoBtnImportIP;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.RadioButton rdoBtnNotImportIP;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox chkBoxChangePrinterName;
		private System.Windows.Forms.GroupBox gBoxPrinterNameAssign;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Preferences()
		{
			//
			// Required for Windows Form Designer support
			//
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
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// An empty string in any setting counts as no saved value, and each group falls back to a
		/// default choice.
		/// </summary>
		private void Preferences_Load(object sender, System.EventArgs e)
		{
			string printerNameAssign = Application.Instance.Settings.ChangePrinterName;
			string printerNamePrefixSetting = Application.Instance.Settings.PrinterNamePrefix;
			string printerNameSuffixSetting = Application.Instance.Settings.PrinterNameSuffix;

			if (printerNameAssign == "Yes")
			{
				this.gBoxPrinterNameAssign.Enabled = true;
				this.chkBoxChangePrinterName.Checked = true;
			}
			else
			{
				this.gBoxPrinterNameAssign.Enabled = false;
				this.chkBoxChangePrinterName.Checked = false;
			}

			// With no saved prefix, the text option is chosen and the box is filled with a default
			// word.
			if (printerNamePrefixSetting == "")
			{
				rdoBtnText.Checked = true;
				rdoBtnModelName.Checked = false;
				txtText.Text = "INTERMEC";

				if (this.chkBoxChangePrinterName.Checked == true)
				{
					txtText.Enabled = true;
				}
				else
				{
					txtText.Enabled = false;
				}
			}
			else if (printerNamePrefixSetting.StartsWith("Text"))
			{
				rdoBtnText.Checked = true;
				rdoBtnModelName.Checked = false;
				
				if (this.chkBoxChangePrinterName.Checked == true)
				{
					txtText.Enabled = true;
				}
				else
				{
					txtText.Enabled = false;
				}
				
				string strValue = "";
				if(printerNamePrefixSetting.Length > 5)
				{
					strValue = printerNamePrefixSetting.Substring(5);
				}
				txtText.Text = strValue;
			}
			else
			{
				// Any other prefix value, such as "ModelName", selects the model-name option and
				// clears the text.
				rdoBtnText.Checked = false;
				rdoBtnModelName.Checked = true;
				//Clear txtBox
				txtText.Text = "";
				txtText.Enabled = false;
			}

			// An empty or "MACBDA" suffix selects the MAC option, and any other value selects
			// serial number.
			if (printerNameSuffixSetting == "")
			{
				rdoBtnMACBDA.Checked = true;
				rdoBtnSerialNumber.Checked = false;
			}
			else if (printerNameSuffixSetting == "MACBDA")
			{
				rdoBtnMACBDA.Checked = true;
				rdoBtnSerialNumber.Checked = false;
			}
			else
			{
				rdoBtnMACBDA.Checked = false;
				rdoBtnSerialNumber.Checked = true;
			}

			//show name example
			if (rdoBtnText.Checked == true)
			{			
				// The prefix is cut to 9 characters before the 6-character MAC sample and to 4
				// before the 11-character serial sample, so either way the example is at most 15
				// characters. For example, "INTERMEC" gives "INTERMEC4D5E6F" or "INTE12345678901".
				// Here only the label is shortened; txtText keeps its full text.
				if (rdoBtnMACBDA.Checked == true)
				{
					if (txtText.Text.Length > 9)
					{
						lblExample.Text = txtText.Text.Substring(0,9) + "4D5E6F";
					}
					else
					{
						lblExample.Text = txtText.Text + "4D5E6F";
					}
				}
				else
				{
					if (txtText.Text.Length > 4)
					{
						lblExample.Text = txtText.Text.Substring(0,4) + "12345678901";
					}
					else
					{
						lblExample.Text = txtText.Text + "12345678901";
					}
				}
			}
			else
			{
				// The model-name option shows fixed sample strings instead of any typed text.
				if (rdoBtnMACBDA.Checked == true)
				{
					lblExample.Text = "PB324D5E6F";

				}
				else
				{
					lblExample.Text = "PB3212345678901";

				}
			}

			//Populate import ip status
			string ipOption = Application.Instance.Settings.ImportIPOption;
			
			//If no settings, choose this by default
			if(ipOption == "")
			{
				// Not importing is the default when the setting is empty; any value other than
				// "NotImport" selects import.
				this.rdoBtnNotImportIP.Checked = true;
				this.rdoBtnImportIP.Checked = false;

			}
			else if( ipOption == "NotImport")
			{
				this.rdoBtnNotImportIP.Checked = true;
				this.rdoBtnImportIP.Checked = false;
			}
			else
			{
				this.rdoBtnNotImportIP.Checked = false;
				this.rdoBtnImportIP.Checked = true;
			}
			
		
			// This is set last so that every Checked and Text assignment above skips the handlers'
			// warning and truncation logic.
			dialogLoaded = true;

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.rdoBtnText = new System.Windows.Forms.RadioButton();
			this.rdoBtnModelName = new System.Windows.Forms.RadioButton();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPrinterName = new System.Windows.Forms.TabPage();
			this.gBoxPrinterNameAssign = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblExample = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtText = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.rdoBtnSerialNumber = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.rdoBtnMACBDA = new System.Windows.Forms.RadioButton();
			this.chkBoxChangePrinterName = new System.Windows.Forms.CheckBox();
			this.tabImport = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rdoBtnImportIP = new System.Windows.Forms.RadioButton();
			this.label8 = new System.Windows.Forms.Label();
			this.rdoBtnNotImportIP = new System.Windows.Forms.RadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPrinterName.SuspendLayout();
			this.gBoxPrinterNameAssign.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabImport.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// rdoBtnText
			// 
			resources.ApplyResources(this.rdoBtnText, "rdoBtnText");
			this.rdoBtnText.Name = "rdoBtnText";
			this.rdoBtnText.TabStop = true;
			this.rdoBtnText.UseVisualStyleBackColor = true;
			this.rdoBtnText.CheckedChanged += new System.EventHandler(this.rdoBtnText_CheckedChanged);
			// 
			// rdoBtnModelName
			// 
			resources.ApplyResources(this.rdoBtnModelName, "rdoBtnModelName");
			this.rdoBtnModelName.Name = "rdoBtnModelName";
			this.rdoBtnModelName.TabStop = true;
			this.rdoBtnModelName.UseVisualStyleBackColor = true;
			this.rdoBtnModelName.CheckedChanged += new System.EventHandler(this.rdoBtnModelName_CheckedChanged);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPrinterName);
			this.tabControl1.Controls.Add(this.tabImport);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPrinterName
			// 
			this.tabPrinterName.Controls.Add(this.gBoxPrinterNameAssign);
			this.tabPrinterName.Controls.Add(this.chkBoxChangePrinterName);
			this.tabPrinterName.Controls.Add(this.label1);
			resources.ApplyResources(this.tabPrinterName, "tabPrinterName");
			this.tabPrinterName.Name = "tabPrinterName";
			this.tabPrinterName.UseVisualStyleBackColor = true;
			// 
			// gBoxPrinterNameAssign
			// 
			this.gBoxPrinterNameAssign.Controls.Add(this.label4);
			this.gBoxPrinterNameAssign.Controls.Add(this.label2);
			this.gBoxPrinterNameAssign.Controls.Add(this.lblExample);
			this.gBoxPrinterNameAssign.Controls.Add(this.label7);
			this.gBoxPrinterNameAssign.Controls.Add(this.label3);
			this.gBoxPrinterNameAssign.Controls.Add(this.groupBox1);
			this.gBoxPrinterNameAssign.Controls.Add(this.groupBox2);
			resources.ApplyResources(this.gBoxPrinterNameAssign, "gBoxPrinterNameAssign");
			this.gBoxPrinterNameAssign.Name = "gBoxPrinterNameAssign";
			this.gBoxPrinterNameAssign.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// lblExample
			// 
			resources.ApplyResources(this.lblExample, "lblExample");
			this.lblExample.Name = "lblExample";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtText);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.rdoBtnText);
			this.groupBox1.Controls.Add(this.rdoBtnModelName);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// txtText
			// 
			resources.ApplyResources(this.txtText, "txtText");
			this.txtText.Name = "txtText";
			this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.rdoBtnSerialNumber);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.rdoBtnMACBDA);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// rdoBtnSerialNumber
			// 
			resources.ApplyResources(this.rdoBtnSerialNumber, "rdoBtnSerialNumber");
			this.rdoBtnSerialNumber.Name = "rdoBtnSerialNumber";
			this.rdoBtnSerialNumber.TabStop = true;
			this.rdoBtnSerialNumber.UseVisualStyleBackColor = true;
			this.rdoBtnSerialNumber.CheckedChanged += new System.EventHandler(this.rdoBtnSerialNumber_CheckedChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// rdoBtnMACBDA
			// 
			resources.ApplyResources(this.rdoBtnMACBDA, "rdoBtnMACBDA");
			this.rdoBtnMACBDA.Name = "rdoBtnMACBDA";
			this.rdoBtnMACBDA.TabStop = true;
			this.rdoBtnMACBDA.UseVisualStyleBackColor = true;
			this.rdoBtnMACBDA.CheckedChanged += new System.EventHandler(this.rdoBtnMACBDA_CheckedChanged);
			// 
			// chkBoxChangePrinterName
			// 
			resources.ApplyResources(this.chkBoxChangePrinterName, "chkBoxChangePrinterName");
			this.chkBoxChangePrinterName.Name = "chkBoxChangePrinterName";
			this.chkBoxChangePrinterName.UseVisualStyleBackColor = true;
			this.chkBoxChangePrinterName.CheckedChanged += new System.EventHandler(this.chkBoxChangePrinterName_CheckedChanged);
			// 
			// tabImport
			// 
			this.tabImport.Controls.Add(this.groupBox3);
			this.tabImport.Controls.Add(this.label10);
			resources.ApplyResources(this.tabImport, "tabImport");
			this.tabImport.Name = "tabImport";
			this.tabImport.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rdoBtnImportIP);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.rdoBtnNotImportIP);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// rdoBtnImportIP
			// 
			resources.ApplyResources(this.rdoBtnImportIP, "rdoBtnImportIP");
			this.rdoBtnImportIP.Name = "rdoBtnImportIP";
			this.rdoBtnImportIP.TabStop = true;
			this.rdoBtnImportIP.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// rdoBtnNotImportIP
			// 
			resources.ApplyResources(this.rdoBtnNotImportIP, "rdoBtnNotImportIP");
			this.rdoBtnNotImportIP.Name = "rdoBtnNotImportIP";
			this.rdoBtnNotImportIP.TabStop = true;
			this.rdoBtnNotImportIP.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// Preferences
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Preferences";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Preferences_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPrinterName.ResumeLayout(false);
			this.tabPrinterName.PerformLayout();
			this.gBoxPrinterNameAssign.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabImport.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

        
		/// <summary>
		/// All four settings are written whether or not the rename box is checked. The prefix is
		/// stored as "Text-" plus the text, which Preferences_Load undoes with Substring(5).
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			//Set the new printer name
			if (this.chkBoxChangePrinterName.Checked == true)
			{
				Application.Instance.Settings.ChangePrinterName = "Yes";
			}
			else
			{
				Application.Instance.Settings.ChangePrinterName = "No";
			}


			if (rdoBtnText.Checked == true)
			{
				Application.Instance.Settings.PrinterNamePrefix = "Text-" + txtText.Text;
			}
			else
			{	
				Application.Instance.Settings.PrinterNamePrefix = "ModelName";
			}

			if (rdoBtnMACBDA.Checked == true)
			{
				Application.Instance.Settings.PrinterNameSuffix = "MACBDA";
			}
			else
			{
				Application.Instance.Settings.PrinterNameSuffix = "SerialNumber";
			}
			
			//Set the import ip status
			if (this.rdoBtnNotImportIP.Checked == true)
			{
				Application.Instance.Settings.ImportIPOption = "NotImport";
			}
			else
			{
				Application.Instance.Settings.ImportIPOption = "Import";
			}

			//Jump out the dialog
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without writing anything, so every setting keeps its old value.
			this.Close();	
		}

		/// <summary>
		/// Only the radio button that becomes checked does any work; the one being unchecked
		/// returns at its Checked guard.
		/// </summary>
		private void rdoBtnText_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dialogLoaded && rdoBtnText.Checked == true)
			{
				txtText.Enabled = true;
				if (rdoBtnMACBDA.Checked == true)
				{
					if (txtText.Text.Length > 9)
					{
						lblExample.Text = txtText.Text.Substring(0,9) + "4D5E6F";
					}
					else
					{
						lblExample.Text = txtText.Text + "4D5E6F";
					}
				}
				else
				{
					// With a serial suffix, a prefix longer than 4 characters brings up a warning
					// and is cut to 4.
					if (txtText.Text.Length > 4)
					{
						MessageBox.Show(this, "Printers with serial numbers will truncate the prefix text to " +  txtText.Text.Substring(0,4), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						// Assigning Text raises txtText_TextChanged, which redraws the example
						// with the new 4-character text; no second warning appears because the
						// length is no longer above 4.
						txtText.Text = txtText.Text.Substring(0,4);
						lblExample.Text = txtText.Text.Substring(0,4) + "12345678901";
					}
					else
					{
						lblExample.Text = txtText.Text + "12345678901";
					}
				}
			}

		}

		/// <summary>
		/// Disabling the box keeps its text, so switching back to the text option brings the same
		/// text back.
		/// </summary>
		private void rdoBtnModelName_CheckedChanged(object sender, System.EventArgs e)
		{
			if(dialogLoaded && rdoBtnModelName.Checked == true)
			{
				txtText.Enabled = false;
				if (rdoBtnMACBDA.Checked == true)
				{
					lblExample.Text = "PB324D5E6F";
				}
				else
				{
					lblExample.Text = "PB3212345678901";
				}
			}
		}

		/// <summary>
		/// Picking MAC never lengthens text that a serial choice already cut to 4 characters; only
		/// the example is redrawn.
		/// </summary>
		private void rdoBtnMACBDA_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dialogLoaded && rdoBtnMACBDA.Checked == true)
			{
				if (rdoBtnText.Checked == true)
				{
					if (txtText.Text.Length > 9)
					{
						lblExample.Text = txtText.Text.Substring(0,9) + "4D5E6F";
					}
					else
					{
						lblExample.Text = txtText.Text + "4D5E6F";
					}
				}
				else
				{
					lblExample.Text = "PB324D5E6F";
				}
			}
		}

		/// <summary>
		/// Does the same truncation as rdoBtnText_CheckedChanged, here for a user who switches the
		/// suffix while keeping text.
		/// </summary>
		private void rdoBtnSerialNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dialogLoaded && rdoBtnSerialNumber.Checked == true)
			{
				if (rdoBtnText.Checked == true)
				{
					if (txtText.Text.Length > 4)
					{
						MessageBox.Show(this, "Printers with serial numbers will truncate the prefix text to " + txtText.Text.Substring(0,4), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						txtText.Text = txtText.Text.Substring(0,4);
						lblExample.Text = txtText.Text.Substring(0,4) + "12345678901";
					}
					else
					{
						lblExample.Text = txtText.Text + "12345678901";
					}

				}
				else
				{
					lblExample.Text = "PB3212345678901";
				}
			}
		}

		/// <summary>
		/// Runs on each edit. While serial is selected, typing a fifth character shows the warning
		/// and cuts the text back to four. The call re-enters here after the assignment and takes
		/// the short branch.
		/// </summary>
		private void txtText_TextChanged(object sender, System.EventArgs e)
		{
			if (dialogLoaded)
			{
				if (rdoBtnMACBDA.Checked == true)
				{
					if (txtText.Text.Length > 9)
					{
						lblExample.Text = txtText.Text.Substring(0,9) + "4D5E6F";
					}
					else
					{
						lblExample.Text = txtText.Text + "4D5E6F";
					}
				}
				else
				{
					if (txtText.Text.Length > 4)
					{
						MessageBox.Show(this, "Printers with serial numbers will truncate the prefix text to " + txtText.Text.Substring(0,4), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						txtText.Text = txtText.Text.Substring(0,4);
						lblExample.Text = txtText.Text.Substring(0,4) + "12345678901";
					}
					else
					{
						lblExample.Text = txtText.Text + "12345678901";
					}
				}
			}

		}


		/// <summary>
		/// This handler does not check dialogLoaded, but it only toggles Enabled, so running it
		/// during loading does no harm.
		/// </summary>
		private void chkBoxChangePrinterName_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkBoxChangePrinterName.Checked == true)
			{
				this.gBoxPrinterNameAssign.Enabled = true;
				// The text box is enabled again only for the text option, because turning the
				// group on should not enable it while the model name is chosen.
				if (this.rdoBtnText.Checked == true)
				{
					this.txtText.Enabled = true;
				}
				else
				{
					this.txtText.Enabled = false;
				}
			}
			else
			{
				// Turning the group box off leaves txtText.Enabled unchanged, but its child
				// controls cannot be used while the group box is disabled.
				this.gBoxPrinterNameAssign.Enabled = false;
			}


		}
	}
}
