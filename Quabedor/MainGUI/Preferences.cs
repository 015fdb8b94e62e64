/*
 * A Windows Forms dialog that edits two settings groups on the shared application settings: how
 * printers are renamed (a prefix from free text or the model name, plus a MAC/BDA or serial-number
 * suffix) and whether IP addresses are imported. Preferences_Load fills in localized captions and
 * then restores the controls from the settings strings. Only at the end of Load does it set
 * dialogLoaded, which turns on the example-updating handlers. After that, each radio-button or
 * text change rebuilds lblExample from sample values so the name stays within 32 characters. OK
 * writes the choices back and saves them, while Cancel closes without writing anything.
 */
namespace Quabedor.MainGUI
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Quabedor.CustomTreeView;
    using Quabedor.Shared.AppCfg;
	using Quabedor.Communication.Discovery;
	using Quabedor.Shared;

	#region Public Class 'Preferences'
	/// <summary>
	/// Dialog for the printer naming and IP import preferences.
	/// </summary>
	public class Preferences : Form
	{
		private Button				btnOk;
		private Button				btnCancel;
		private Label				label1;
		private RadioButton			rdoBtnModelName;
		private RadioButton			rdoBtnText;
		private TabControl			tabControl1;
		private TabPage			tabPrinterName;
		private Label				label2;
		private Label				label4;
		private Label				label3;
		private GroupBox			groupBox2;
		private GroupBox			groupBox1;
		private RadioButton			rdoBtnMACBDA;
		private TextBox			txtText;
		private Label				label5;
		private RadioButton			rdoBtnSerialNumber;
		private Label				label6;
		private Label				lblExample;
		private Label				label7;
		private TabPage			tabImport;
		private GroupBox			groupBox3;
		private RadioButton			rdoBtnImportIP;
		private Label				label8;
		private RadioButton			rdoBtnNotImportIP;
		private Label				label10;

		private CheckBox chkBoxChangePrinterName;
		private GroupBox gBoxPrinterNameAssign;

		/// <summary>
		/// Stays false while Load restores controls. The CheckedChanged and TextChanged handlers
		/// test it, so that restoring the settings does not recompute the example or pop up
		/// truncation warnings.
		/// </summary>
		private bool				dialogLoaded			= false;

		/// <summary>
		/// DEFAULT_PREFIX fills the text box when no prefix is saved. DEFAULT_SUFFIX is the
		/// settings value that selects the serial-number suffix, the same string btnOk_Click
		/// writes.
		/// </summary>
		private const string		 DEFAULT_PREFIX			= "HONEYWELL";
		private const string		 DEFAULT_SUFFIX			= "SERIALNUMBER";
		/// <summary>
		/// These sample values only feed lblExample and are never saved.
		/// </summary>
		private const string		 SAMPLE_MACBDA			= "4D5E6F";
		private const string		 SAMPLE_SERIALNO		= "12345678901";
		private const string		 SAMPLE_MODELNAME		= "PM43";

		/// <summary>
		/// The prefix limit is the full name minus the suffix minus one for the dash. With MAC/BDA
		/// that is 32 - 6 - 1 = 25, and with the serial number it is 32 - 11 - 1 = 20.
		/// </summary>
		private const int			 PRINTER_NAME_MAX_LENGTH= 32;
		private const int			 MACBDA_MAX_LENGTH		= 6;
		private const int			 SERIALNO_MAX_LENGTH	= 11;
      
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		#region Public Constructor 'Preferences'
		public Preferences()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Protected Override Method 'Dispose'
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Private Methods

		#region Private Event Handler 'Preferences_Load'
		/// <summary>
		/// Order matters here: captions first, then the prefix and suffix choices, then the
		/// example, then the IP option, and dialogLoaded last.
		/// </summary>
		private void Preferences_Load(object sender, System.EventArgs e)
		{	// distinguish for the case of first time
			
			// All settings are plain strings compared exactly, so any value other than "Yes"
			// counts as no.
			string chnPNCfg= Quabedor.Application.Instance.Settings.ChangePrinterName;
			string prefix = Quabedor.Application.Instance.Settings.PrinterNamePrefix;
			string suffix = Quabedor.Application.Instance.Settings.PrinterNameSuffix;
			string mName= Quabedor.Application.Instance.Settings.ModelName;

			Text = Globals.GetString("MainPage_Menu_Preferences");
			chkBoxChangePrinterName.Text = Globals.GetString("Preferences_ChkBox_ChangePrinterName");
			gBoxPrinterNameAssign.Text = Globals.GetString("Preferences_Box_PrinterNameAssign");

			label4.Text = Globals.GetString("Preferences_Lbl_Message1");
			label2.Text = Globals.GetString("Preferences_Lbl_Message2");
			label3.Text = Globals.GetString("Preferences_Lbl_message3");
			groupBox1.Text = Globals.GetString("Preferences_GrpBox_Prefix");
			groupBox2.Text = Globals.GetString("Preferences_GrpBox_Suffix");
			rdoBtnText.Text = Globals.GetString("Preferences_RdoBtn_Text");
			rdoBtnMACBDA.Text = Globals.GetString("Preferences_RdoBtn_MACBDA");
			rdoBtnModelName.Text = Globals.GetString("Preferences_RdoBtn_ModelName");
			rdoBtnSerialNumber.Text = Globals.GetString("Preferences_RdoBtn_SerialNumber");
			label5.Text = Globals.GetString("Preferences_Lbl_TextDesc");
			label6.Text = Globals.GetString("Preferences_Lbl_LastDigit");
			label7.Text = Globals.GetString("Preferences_Lbl_Example");
			btnOk.Text = Globals.GetString("Dialog_Button_OK");
			btnCancel.Text = Globals.GetString("Dialog_Button_Cancel");

			tabPrinterName.Text =  Globals.GetString("Preferences_tabPrinterName");
			
			label10.Text = Globals.GetString("Import_Lbl_Message1");
			groupBox3.Text = Globals.GetString("Import_GrpBox_TCPSettings");
			label8.Text = Globals.GetString("Import_Lbl_Message2");
			rdoBtnNotImportIP.Text = Globals.GetString("Import_RdoBtn_NotImportIP");
			rdoBtnImportIP.Text = Globals.GetString("Import_RdoBtn_ImportIP");

			tabImport.Text = Globals.GetString("Preferences_tabImport");

			// With renaming off, the group is disabled and the radio buttons keep their designer
			// defaults (model name, serial number) until the blocks below adjust them.
			if ( chnPNCfg == "Yes")
			{
				chkBoxChangePrinterName.Checked = true;
				gBoxPrinterNameAssign.Enabled  = true;

				if (mName == "Yes")
				{
					rdoBtnModelName.Checked		= true;
					txtText.Enabled				= false;
				}
				else // != "Yes"
				{
					rdoBtnText.Checked			= true;
					txtText.Enabled				= true;
					txtText.Text				= prefix;
				} // mName =="yes"
				
				// restore the last saved suffix choice
				if (suffix == DEFAULT_SUFFIX)
				{
					rdoBtnSerialNumber.Checked	= true;
				}
				else // suffix == Macbda
				{
					rdoBtnMACBDA.Checked		= true;
				}
			}
			else // chn printer name read 'No'
			{
				gBoxPrinterNameAssign.Enabled  = false;
				chkBoxChangePrinterName.Checked = false;
			} //which state ?


			// userConfig for prefix
			if (prefix == "")
			{
				// An empty saved prefix overrides a saved model-name choice from above and
				// switches to Text mode with DEFAULT_PREFIX. The text box is editable only if
				// renaming is on.
				rdoBtnText.Checked			= true;
				rdoBtnModelName.Checked		= false;
				txtText.Text				= DEFAULT_PREFIX;
				
			
				if (chkBoxChangePrinterName.Checked )
				{
					txtText.Enabled				= true;
				}
				else
				{
					txtText.Enabled = false;
				}
			}
			else // prefix !=""
			{
				// The cut uses the longer MAC/BDA limit of 25 even when the serial suffix is
				// chosen. For example, a saved 30-character prefix shows its first 25 characters.
				const int	MAX_LENGTH			= PRINTER_NAME_MAX_LENGTH - MACBDA_MAX_LENGTH - 1;

				if (chkBoxChangePrinterName.Checked)
				{
					if (rdoBtnModelName.Checked)
					{
						txtText.Enabled		= false;
					}
					else
					{
						txtText.Enabled		= true; 
					}
				}
				else
				{
					txtText.Enabled = false;
				}

				if (prefix.Length > MAX_LENGTH)
				{
					txtText.Text = prefix.Substring(0,MAX_LENGTH);
				}
				else
				{
					txtText.Text = prefix;
				}

			}


			// userConfig for suffix
			if (suffix == "")
			{
				// This runs whether or not renaming is on. An empty value or SERIALNUMBER selects
				// serial number, and any other value selects MAC/BDA.
				rdoBtnSerialNumber.Checked			= true;

			}
			else if (suffix == DEFAULT_SUFFIX)
			{
				rdoBtnSerialNumber.Checked			= true;

			}
			else
			{
				rdoBtnMACBDA.Checked				= true;

			}

			// Example
			if ( rdoBtnText.Checked == true )
			{
				if ( rdoBtnMACBDA.Checked == true )
				{
					// Worked example: "HONEYWELL" (9 characters) with MAC/BDA gives
					// "HONEYWELL-4D5E6F". An empty prefix falls to the last branch, which drops
					// the dash and gives "4D5E6F".
					const int maxlength = PRINTER_NAME_MAX_LENGTH-MACBDA_MAX_LENGTH - 1;
					if (txtText.Text.Length > maxlength)
					{
						lblExample.Text = txtText.Text.Substring(0, maxlength) + "-" + SAMPLE_MACBDA;
					}
					else
					{
						if (txtText.Text.Length > 0 && txtText.Text.Length <= maxlength)
						{
							lblExample.Text = txtText.Text + "-" + SAMPLE_MACBDA;
						}
						else
						{
							lblExample.Text = txtText.Text +  SAMPLE_MACBDA;
						}
					}
				}
				else
				{
					// With the serial suffix the limit is 20. A 24-character prefix is shown as
					// its first 20 characters plus "-12345678901", 32 in all; during Load the text
					// box itself is left unchanged and no warning appears.
					const int maxlength = PRINTER_NAME_MAX_LENGTH-SERIALNO_MAX_LENGTH-1;
					if (txtText.Text.Length > maxlength)
					{
						lblExample.Text = txtText.Text.Substring(0, maxlength) + "-" + SAMPLE_SERIALNO;
						
					}
					else
					{
						if (txtText.Text.Length > 0 && txtText.Text.Length <= maxlength)
						{
							lblExample.Text = txtText.Text + "-" + SAMPLE_SERIALNO;
						}
						else
						{
							lblExample.Text = txtText.Text +  SAMPLE_SERIALNO;
						}
					}
				}
			}
			else if ( rdoBtnMACBDA.Checked == true )
			{
				// Model-name mode ignores the text box and always shows the sample model name.
				lblExample.Text = SAMPLE_MODELNAME + "-" + SAMPLE_MACBDA;
			}
			else
			{
				lblExample.Text = SAMPLE_MODELNAME + "-" + SAMPLE_SERIALNO;
			}

		
			// import IP addresses from Discovery
			
			string importIP = Quabedor.Application.Instance.Settings.ImportIPOption;
			// Empty or "NotImport" means do not import; any other saved value selects import.
			if (importIP == "")
			{
				rdoBtnNotImportIP.Checked = true;
				rdoBtnImportIP.Checked = false;
			}
			else if (importIP == "NotImport")
			{
				rdoBtnNotImportIP.Checked = true;
				rdoBtnImportIP.Checked = false;
			}
			else
			{
				rdoBtnNotImportIP.Checked = false;
				rdoBtnImportIP.Checked = true;
			}

			// Set last so every handler fired by the assignments above stayed inert.
			dialogLoaded = true;
		}
		#endregion

		#region Private Method 'InitializeComponent'
		/// <summary>
		/// Layout, sizes and default texts come from the form's resource file. Model name and
		/// serial number start checked, and the two IP radio buttons have no handlers, so they are
		/// only read in btnOk_Click.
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
			this.rdoBtnText.UseVisualStyleBackColor = true;
			this.rdoBtnText.CheckedChanged += new System.EventHandler(this.rdoBtnText_CheckedChanged);
			// 
			// rdoBtnModelName
			// 
			resources.ApplyResources(this.rdoBtnModelName, "rdoBtnModelName");
			this.rdoBtnModelName.Checked = true;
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
			this.groupBox2.Controls.Add(this.rdoBtnSerialNumber);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.rdoBtnMACBDA);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// rdoBtnSerialNumber
			// 
			resources.ApplyResources(this.rdoBtnSerialNumber, "rdoBtnSerialNumber");
			this.rdoBtnSerialNumber.Checked = true;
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

		#region Private Event Handler 'btnOk_Click'
		/// <summary>
		/// ModelName is written only when renaming is ticked, so unticking keeps the old ModelName
		/// value.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{	// save setting to apiCfg
			if (chkBoxChangePrinterName.Checked == true)
			{
				Quabedor.Application.Instance.Settings.ChangePrinterName = "Yes";

				if (rdoBtnModelName.Checked == true)
				{
					Quabedor.Application.Instance.Settings.ModelName ="Yes";

				}
				else
				{
					Quabedor.Application.Instance.Settings.ModelName ="No";
				}
			}
			else
			{
				Quabedor.Application.Instance.Settings.ChangePrinterName ="No";
			}
			
			// The prefix is saved only in Text mode; choosing the model name keeps the previously
			// saved prefix.
			if (rdoBtnText.Checked == true)
			{
				Quabedor.Application.Instance.Settings.PrinterNamePrefix = txtText.Text;
			}

			if (rdoBtnMACBDA.Checked == true)
			{
				// Load treats any suffix other than SERIALNUMBER as MAC/BDA, so this string only
				// has to differ from DEFAULT_SUFFIX.
				Quabedor.Application.Instance.Settings.PrinterNameSuffix = "MACBDA";
			}
			else
			{
				Quabedor.Application.Instance.Settings.PrinterNameSuffix = "SERIALNUMBER";
			}

			if (rdoBtnNotImportIP.Checked == true)
			{
				Quabedor.Application.Instance.Settings.ImportIPOption = "NotImport";
			}
			else
			{
				Quabedor.Application.Instance.Settings.ImportIPOption = "Import";
			}

			// Settings are saved before closing, so a failure in SaveSettings leaves the dialog
			// open.
			Quabedor.Application.Instance.Settings.SaveSettings();

			Close();
		}
		#endregion

		#region Private Event Handler 'btnCancel_Click'
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion

		#region Private Event Handler 'rdoBtnText_CheckedChanged'
		/// <summary>
		/// CheckedChanged fires for both the button losing and gaining the check. Only the gaining
		/// side acts here; the other radio button's handler covers the switch away.
		/// </summary>
		private void rdoBtnText_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dialogLoaded == true && rdoBtnText.Checked == true) 
			{
				txtText.Enabled = true;

				if ( rdoBtnMACBDA.Checked == true )
				{
					const int maxlength = PRINTER_NAME_MAX_LENGTH-MACBDA_MAX_LENGTH - 1;
					if (txtText.Text.Length > maxlength)
					{
						lblExample.Text = txtText.Text.Substring(0, maxlength) + "-" + SAMPLE_MACBDA;
					}
					else
					{
						if (txtText.Text.Length > 0 && txtText.Text.Length <= maxlength)
						{
							lblExample.Text = txtText.Text + "-" + SAMPLE_MACBDA;
						}
						else
						{
							lblExample.Text = txtText.Text +  SAMPLE_MACBDA;
						}
					}
				}
				else
				{
					// In serial mode an over-long prefix is warned about and cut in the text box
					// itself. That assignment fires txtText_TextChanged, which then sees exactly
					// 20 characters and rebuilds the example without a second warning.
					const int maxlength = PRINTER_NAME_MAX_LENGTH-SERIALNO_MAX_LENGTH-1;
					if (txtText.Text.Length > maxlength)
					{
						MessageBox.Show(this, "Printers with serial numbers will truncate the prefix text to " + txtText.Text.Substring(0, maxlength), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txtText.Text = txtText.Text.Substring(0, maxlength);
						lblExample.Text = txtText.Text.Substring(0, maxlength) + "-" + SAMPLE_SERIALNO;
						
					}
					else
					{
						if (txtText.Text.Length > 0 && txtText.Text.Length <= maxlength)
						{
							lblExample.Text = txtText.Text + "-" + SAMPLE_SERIALNO;
						}
						else
						{
							lblExample.Text = txtText.Text +  SAMPLE_SERIALNO;
						}
					}
				}
			}
		}
		#endregion

		#region Private Event Handler 'rdoBtnModelName_CheckedChanged'
		/// <summary>
		/// Disables free text and shows the sample model name with whichever suffix is currently
		/// selected.
		/// </summary>
		private void rdoBtnModelName_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dialogLoaded == true && rdoBtnModelName.Checked == true) 
			{
				txtText.Enabled = false;

				if ( rdoBtnMACBDA.Checked == true )
				{
					lblExample.Text = SAMPLE_MODELNAME + "-" + SAMPLE_MACBDA;
				}
				else
				{
					lblExample.Text = SAMPLE_MODELNAME  + "-" + SAMPLE_SERIALNO;
				}
			}
		}
		#endregion

		#region Private Event Handler 'rdoBtnMACBDA_CheckedChanged'
		/// <summary>
		/// Switching to MAC/BDA raises the limit to 25, so nothing is truncated in the text box;
		/// only the example is cut.
		/// </summary>
		private void rdoBtnMACBDA_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dialogLoaded == true && rdoBtnMACBDA.Checked == true) 
			{
				
				if (rdoBtnText.Checked == true)	
				{
					const int maxlength = PRINTER_NAME_MAX_LENGTH - MACBDA_MAX_LENGTH-1;
					if (txtText.Text.Length > maxlength)
					{
						lblExample.Text = txtText.Text.Substring(0, maxlength) + "-" + SAMPLE_MACBDA;
					}
					else
					{
						if (txtText.Text.Length > 0 && txtText.Text.Length <= maxlength)
						{
							lblExample.Text = txtText.Text + "-" + SAMPLE_MACBDA;
						}
						else
						{
							lblExample.Text = txtText.Text +  SAMPLE_MACBDA;
						}
					}
				}
				else
				{
					lblExample.Text = SAMPLE_MODELNAME + "-" + SAMPLE_MACBDA;
				}
			}

		}
		#endregion

		#region Private Event Handler 'rdoBtnSerialNumber_CheckedChanged'
		/// <summary>
		/// Switching to serial number lowers the limit to 20. A prefix longer than that is warned
		/// about and cut here, as in the text handler.
		/// </summary>
		private void rdoBtnSerialNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dialogLoaded == true && rdoBtnSerialNumber.Checked == true) 
			{

				if (rdoBtnText.Checked == true)	
				{
					const int maxlength = PRINTER_NAME_MAX_LENGTH - SERIALNO_MAX_LENGTH-1;
					if (txtText.Text.Length > maxlength)
					{
						MessageBox.Show(this, "Printers with serial numbers will truncate the prefix text to " + txtText.Text.Substring(0, maxlength), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txtText.Text = txtText.Text.Substring(0, maxlength);
						lblExample.Text = txtText.Text.Substring(0, maxlength) + "-" + SAMPLE_SERIALNO;
						
					}
					else
					{
						if (txtText.Text.Length > 0 && txtText.Text.Length <= maxlength)
						{
							lblExample.Text = txtText.Text + "-" + SAMPLE_SERIALNO;
						}
						else
						{
							lblExample.Text = txtText.Text +  SAMPLE_SERIALNO;
						}
					}
				}
				else
				{
					lblExample.Text = SAMPLE_MODELNAME  + "-" + SAMPLE_SERIALNO;
				}

			}
		}
		#endregion

		#region Private Event Handler 'txtText_TextChanged'
		/// <summary>
		/// Runs on every edit. In serial mode, typing a 21st character shows the warning and cuts
		/// the text back to 20. The assignment re-enters this handler once, with a length that
		/// takes the non-warning branch.
		/// </summary>
		private void txtText_TextChanged(object sender, System.EventArgs e)
		{
			if (dialogLoaded == true)
			{
				if (rdoBtnMACBDA.Checked == true)
				{
					const int maxlength = PRINTER_NAME_MAX_LENGTH - MACBDA_MAX_LENGTH-1;
					if (txtText.Text.Length > maxlength)
					{
						lblExample.Text = txtText.Text.Substring(0, maxlength) + "-" + SAMPLE_MACBDA;
					}
					else
					{
						if (txtText.Text.Length > 0 && txtText.Text.Length <= maxlength)
						{
							lblExample.Text = txtText.Text + "-" + SAMPLE_MACBDA;
						}
						else
						{
							lblExample.Text = txtText.Text +  SAMPLE_MACBDA;
						}
					}
				}
				else
				{
					const int maxlength = PRINTER_NAME_MAX_LENGTH-SERIALNO_MAX_LENGTH-1;
					if (txtText.Text.Length > maxlength)
					{
						MessageBox.Show(this, "Printers with serial numbers will truncate the prefix text to " + txtText.Text.Substring(0, maxlength), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txtText.Text = txtText.Text.Substring(0, maxlength);
						lblExample.Text = txtText.Text.Substring(0, maxlength) + "-" + SAMPLE_SERIALNO;
						
					}
					else
					{
						if (txtText.Text.Length > 0 && txtText.Text.Length <= maxlength)
						{
							lblExample.Text = txtText.Text + "-" + SAMPLE_SERIALNO;
						}
						else
						{
							lblExample.Text = txtText.Text +  SAMPLE_SERIALNO;
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike the other handlers this one does not test dialogLoaded, so it also runs when Load
		/// ticks the box. At that moment the text box state follows the designer default, and Load
		/// sets it again afterwards.
		/// </summary>
		private void chkBoxChangePrinterName_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkBoxChangePrinterName.Checked == true)
			{
				// Enabling the group does not by itself enable txtText, so it is enabled only when
				// Text mode is selected.
				gBoxPrinterNameAssign.Enabled = true;
				if(rdoBtnText.Checked == true)
				{
					txtText.Enabled = true;
				}
				else
				{
					txtText.Enabled = false;
				}
			}
			else
			{
				gBoxPrinterNameAssign.Enabled = false;
			}
		}
		#endregion

		#endregion
		
	}
	#endregion
}
