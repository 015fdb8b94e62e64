using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	/// <summary>
	/// The mail settings of the printer: the SMTP server the alerts are mailed through, the sender and recipient, and how alerts are sent.
	/// </summary>
	public class MailDlg : Quabedor.Fensanor.IPL2700.Shared.dlgSettingsBase2
	{
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button buttonDefault;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox MailSettingsinput;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox MailServer;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox MailPort;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox MailFromAddress;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox MailToAddress;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox NotifyWithAlert;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MailDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public MailDlg(Quabedor.Fensanor.IPL2700.Shared.IIPLDevice device, string title) : base(device, title)
		{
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.buttonDefault = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.MailSettingsinput = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.MailServer = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.MailPort = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.MailFromAddress = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.MailToAddress = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.NotifyWithAlert = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.MailSettingsinput);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.MailServer);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.MailPort);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.MailFromAddress);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.MailToAddress);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.NotifyWithAlert);
			this.tabPage2.Controls.Add(this.buttonDefault);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(300, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Mail";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "SMTP server:";
			// 
			// MailSettingsinput
			// 
			this.MailSettingsinput.Location = new System.Drawing.Point(110, 16);
			this.MailSettingsinput.Name = "MailSettingsinput";
			this.MailSettingsinput.Size = new System.Drawing.Size(160, 21);
			this.MailSettingsinput.TabIndex = 1;
			this.MailSettingsinput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Server address:";
			// 
			// MailServer
			// 
			this.MailServer.Location = new System.Drawing.Point(110, 42);
			this.MailServer.Name = "MailServer";
			this.MailServer.Size = new System.Drawing.Size(160, 21);
			this.MailServer.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 71);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Server port:";
			// 
			// MailPort
			// 
			this.MailPort.Location = new System.Drawing.Point(110, 68);
			this.MailPort.Name = "MailPort";
			this.MailPort.Size = new System.Drawing.Size(160, 21);
			this.MailPort.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 97);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "From address:";
			// 
			// MailFromAddress
			// 
			this.MailFromAddress.Location = new System.Drawing.Point(110, 94);
			this.MailFromAddress.Name = "MailFromAddress";
			this.MailFromAddress.Size = new System.Drawing.Size(160, 21);
			this.MailFromAddress.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(6, 123);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "To address:";
			// 
			// MailToAddress
			// 
			this.MailToAddress.Location = new System.Drawing.Point(110, 120);
			this.MailToAddress.Name = "MailToAddress";
			this.MailToAddress.Size = new System.Drawing.Size(160, 21);
			this.MailToAddress.TabIndex = 9;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(6, 149);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = "Notify with:";
			// 
			// NotifyWithAlert
			// 
			this.NotifyWithAlert.Location = new System.Drawing.Point(110, 146);
			this.NotifyWithAlert.Name = "NotifyWithAlert";
			this.NotifyWithAlert.Size = new System.Drawing.Size(160, 21);
			this.NotifyWithAlert.TabIndex = 11;
			this.NotifyWithAlert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// buttonDefault
			// 
			this.buttonDefault.Location = new System.Drawing.Point(196, 276);
			this.buttonDefault.Name = "buttonDefault";
			this.buttonDefault.Size = new System.Drawing.Size(96, 24);
			this.buttonDefault.TabIndex = 12;
			this.buttonDefault.Text = "Default";
			this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
			// 
			// MailDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(326, 384);
			this.Name = "MailDlg";
			this.Text = "MailDlg";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void RelateControlAndParameters()
		{
			// tabPage1 stands at index 0 after InitializeComponent: drop it, leaving the Mail page.
			this.tabControl1.TabPages.RemoveAt(0);

			this._relations.Add(this.MailSettingsinput, this._device.UserConfig.Parameters.MailSettingsinput);
			this._relations.Add(this.MailServer, this._device.UserConfig.Parameters.MailServer);
			this._relations.Add(this.MailPort, this._device.UserConfig.Parameters.MailPort);
			this._relations.Add(this.MailFromAddress, this._device.UserConfig.Parameters.MailFromAddress);
			this._relations.Add(this.MailToAddress, this._device.UserConfig.Parameters.MailToAddress);
			this._relations.Add(this.NotifyWithAlert, this._device.UserConfig.Parameters.NotifyWithAlert);
		}

		private void buttonDefault_Click(object sender, System.EventArgs e)
		{
			this.SetFactoryDefault(this.tabPage2);
		}
	}
}
