using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	/// <summary>
	/// The serial port settings of the printer: baud rate, parity, data bits, stop bits and protocol.
	/// </summary>
	public class SerCommIPLDlg : Quabedor.Fensanor.IPL2700.Shared.dlgSettingsBase2
	{
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button buttonDefault;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Baudrate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox Parity;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox Databits;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox Stopbits;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox Protocol;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SerCommIPLDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public SerCommIPLDlg(Quabedor.Fensanor.IPL2700.Shared.IIPLDevice device, string title) : base(device, title)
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
			this.Baudrate = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Parity = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.Databits = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.Stopbits = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.Protocol = new System.Windows.Forms.ComboBox();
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
			this.tabPage2.Controls.Add(this.Baudrate);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.Parity);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.Databits);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.Stopbits);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.Protocol);
			this.tabPage2.Controls.Add(this.buttonDefault);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(300, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Serial Comm";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Baud rate:";
			// 
			// Baudrate
			// 
			this.Baudrate.Location = new System.Drawing.Point(110, 16);
			this.Baudrate.Name = "Baudrate";
			this.Baudrate.Size = new System.Drawing.Size(160, 21);
			this.Baudrate.TabIndex = 1;
			this.Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Parity:";
			// 
			// Parity
			// 
			this.Parity.Location = new System.Drawing.Point(110, 42);
			this.Parity.Name = "Parity";
			this.Parity.Size = new System.Drawing.Size(160, 21);
			this.Parity.TabIndex = 3;
			this.Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 71);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Data bits:";
			// 
			// Databits
			// 
			this.Databits.Location = new System.Drawing.Point(110, 68);
			this.Databits.Name = "Databits";
			this.Databits.Size = new System.Drawing.Size(160, 21);
			this.Databits.TabIndex = 5;
			this.Databits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 97);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Stop bits:";
			// 
			// Stopbits
			// 
			this.Stopbits.Location = new System.Drawing.Point(110, 94);
			this.Stopbits.Name = "Stopbits";
			this.Stopbits.Size = new System.Drawing.Size(160, 21);
			this.Stopbits.TabIndex = 7;
			this.Stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(6, 123);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "Protocol:";
			// 
			// Protocol
			// 
			this.Protocol.Location = new System.Drawing.Point(110, 120);
			this.Protocol.Name = "Protocol";
			this.Protocol.Size = new System.Drawing.Size(160, 21);
			this.Protocol.TabIndex = 9;
			this.Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// buttonDefault
			// 
			this.buttonDefault.Location = new System.Drawing.Point(196, 276);
			this.buttonDefault.Name = "buttonDefault";
			this.buttonDefault.Size = new System.Drawing.Size(96, 24);
			this.buttonDefault.TabIndex = 10;
			this.buttonDefault.Text = "Default";
			this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
			// 
			// SerCommIPLDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(326, 384);
			this.Name = "SerCommIPLDlg";
			this.Text = "SerCommIPLDlg";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void RelateControlAndParameters()
		{
			// tabPage1 stands at index 0 after InitializeComponent: drop it, leaving the Serial Comm page.
			this.tabControl1.TabPages.RemoveAt(0);

			this._relations.Add(this.Baudrate, this._device.UserConfig.Parameters.Baudrate);
			this._relations.Add(this.Parity, this._device.UserConfig.Parameters.Parity);
			this._relations.Add(this.Databits, this._device.UserConfig.Parameters.Databits);
			this._relations.Add(this.Stopbits, this._device.UserConfig.Parameters.Stopbits);
			this._relations.Add(this.Protocol, this._device.UserConfig.Parameters.Protocol);
		}

		private void buttonDefault_Click(object sender, System.EventArgs e)
		{
			this.SetFactoryDefault(this.tabPage2);
		}
	}
}
