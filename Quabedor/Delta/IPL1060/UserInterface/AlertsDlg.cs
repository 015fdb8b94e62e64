// Joined from 052_QuabedorFensanorIPL2700/src/UserInterface/AlertsDlg.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.Delta.IPL1060.UserInterface
{
	/// <summary>
	/// The alerts of the printer: for each event whether it is sent, after how many occurrences or how long, and the message.
	/// </summary>
	public class AlertsDlg : Quabedor.Delta.IPL1060.Shared.dlgSettingsBase2
	{
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button buttonDefault;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox CutterAlertSetting;
		private System.Windows.Forms.TextBox CutterAlertDelayRepeat;
		private System.Windows.Forms.ComboBox CutterAlertDelayUnit;
		private System.Windows.Forms.TextBox CutterAlertMessage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox HeadLiftedAlertSetting;
		private System.Windows.Forms.TextBox HeadLiftedAlertDelayRepeat;
		private System.Windows.Forms.ComboBox HeadLiftedAlertDelayUnit;
		private System.Windows.Forms.TextBox HeadLiftedAlertMessage;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox OdometerAlertSetting;
		private System.Windows.Forms.TextBox OdometerAlertDelayRepeat;
		private System.Windows.Forms.ComboBox OdometerAlertDelayUnit;
		private System.Windows.Forms.TextBox OdometerAlertMessage;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox PaperEndAlertSetting;
		private System.Windows.Forms.TextBox PaperEndAlertDelayRepeat;
		private System.Windows.Forms.ComboBox PaperEndAlertDelayUnit;
		private System.Windows.Forms.TextBox PaperEndAlertMessage;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox PauseAlertSetting;
		private System.Windows.Forms.TextBox PauseAlertDelayRepeat;
		private System.Windows.Forms.ComboBox PauseAlertDelayUnit;
		private System.Windows.Forms.TextBox PauseAlertMessage;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox RibbonEndAlertSetting;
		private System.Windows.Forms.TextBox RibbonEndAlertDelayRepeat;
		private System.Windows.Forms.ComboBox RibbonEndAlertDelayUnit;
		private System.Windows.Forms.TextBox RibbonEndAlertMessage;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox SetupAlertSetting;
		private System.Windows.Forms.TextBox SetupAlertDelayRepeat;
		private System.Windows.Forms.ComboBox SetupAlertDelayUnit;
		private System.Windows.Forms.TextBox SetupAlertMessage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AlertsDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public AlertsDlg(Quabedor.Delta.IPL1060.Shared.IIPLDevice device, string title) : base(device, title)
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
			this.CutterAlertSetting = new System.Windows.Forms.ComboBox();
			this.CutterAlertDelayRepeat = new System.Windows.Forms.TextBox();
			this.CutterAlertDelayUnit = new System.Windows.Forms.ComboBox();
			this.CutterAlertMessage = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.HeadLiftedAlertSetting = new System.Windows.Forms.ComboBox();
			this.HeadLiftedAlertDelayRepeat = new System.Windows.Forms.TextBox();
			this.HeadLiftedAlertDelayUnit = new System.Windows.Forms.ComboBox();
			this.HeadLiftedAlertMessage = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.OdometerAlertSetting = new System.Windows.Forms.ComboBox();
			this.OdometerAlertDelayRepeat = new System.Windows.Forms.TextBox();
			this.OdometerAlertDelayUnit = new System.Windows.Forms.ComboBox();
			this.OdometerAlertMessage = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.PaperEndAlertSetting = new System.Windows.Forms.ComboBox();
			this.PaperEndAlertDelayRepeat = new System.Windows.Forms.TextBox();
			this.PaperEndAlertDelayUnit = new System.Windows.Forms.ComboBox();
			this.PaperEndAlertMessage = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.PauseAlertSetting = new System.Windows.Forms.ComboBox();
			this.PauseAlertDelayRepeat = new System.Windows.Forms.TextBox();
			this.PauseAlertDelayUnit = new System.Windows.Forms.ComboBox();
			this.PauseAlertMessage = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.RibbonEndAlertSetting = new System.Windows.Forms.ComboBox();
			this.RibbonEndAlertDelayRepeat = new System.Windows.Forms.TextBox();
			this.RibbonEndAlertDelayUnit = new System.Windows.Forms.ComboBox();
			this.RibbonEndAlertMessage = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.SetupAlertSetting = new System.Windows.Forms.ComboBox();
			this.SetupAlertDelayRepeat = new System.Windows.Forms.TextBox();
			this.SetupAlertDelayUnit = new System.Windows.Forms.ComboBox();
			this.SetupAlertMessage = new System.Windows.Forms.TextBox();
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
			this.tabControl1.Size = new System.Drawing.Size(548, 336);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.CutterAlertSetting);
			this.tabPage2.Controls.Add(this.CutterAlertDelayRepeat);
			this.tabPage2.Controls.Add(this.CutterAlertDelayUnit);
			this.tabPage2.Controls.Add(this.CutterAlertMessage);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.HeadLiftedAlertSetting);
			this.tabPage2.Controls.Add(this.HeadLiftedAlertDelayRepeat);
			this.tabPage2.Controls.Add(this.HeadLiftedAlertDelayUnit);
			this.tabPage2.Controls.Add(this.HeadLiftedAlertMessage);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.OdometerAlertSetting);
			this.tabPage2.Controls.Add(this.OdometerAlertDelayRepeat);
			this.tabPage2.Controls.Add(this.OdometerAlertDelayUnit);
			this.tabPage2.Controls.Add(this.OdometerAlertMessage);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.PaperEndAlertSetting);
			this.tabPage2.Controls.Add(this.PaperEndAlertDelayRepeat);
			this.tabPage2.Controls.Add(this.PaperEndAlertDelayUnit);
			this.tabPage2.Controls.Add(this.PaperEndAlertMessage);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.PauseAlertSetting);
			this.tabPage2.Controls.Add(this.PauseAlertDelayRepeat);
			this.tabPage2.Controls.Add(this.PauseAlertDelayUnit);
			this.tabPage2.Controls.Add(this.PauseAlertMessage);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.RibbonEndAlertSetting);
			this.tabPage2.Controls.Add(this.RibbonEndAlertDelayRepeat);
			this.tabPage2.Controls.Add(this.RibbonEndAlertDelayUnit);
			this.tabPage2.Controls.Add(this.RibbonEndAlertMessage);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.SetupAlertSetting);
			this.tabPage2.Controls.Add(this.SetupAlertDelayRepeat);
			this.tabPage2.Controls.Add(this.SetupAlertDelayUnit);
			this.tabPage2.Controls.Add(this.SetupAlertMessage);
			this.tabPage2.Controls.Add(this.buttonDefault);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(540, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Alerts";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Cutter:";
			// 
			// CutterAlertSetting
			// 
			this.CutterAlertSetting.Location = new System.Drawing.Point(90, 16);
			this.CutterAlertSetting.Name = "CutterAlertSetting";
			this.CutterAlertSetting.Size = new System.Drawing.Size(80, 21);
			this.CutterAlertSetting.TabIndex = 1;
			this.CutterAlertSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// CutterAlertDelayRepeat
			// 
			this.CutterAlertDelayRepeat.Location = new System.Drawing.Point(176, 16);
			this.CutterAlertDelayRepeat.Name = "CutterAlertDelayRepeat";
			this.CutterAlertDelayRepeat.Size = new System.Drawing.Size(40, 21);
			this.CutterAlertDelayRepeat.TabIndex = 2;
			// 
			// CutterAlertDelayUnit
			// 
			this.CutterAlertDelayUnit.Location = new System.Drawing.Point(222, 16);
			this.CutterAlertDelayUnit.Name = "CutterAlertDelayUnit";
			this.CutterAlertDelayUnit.Size = new System.Drawing.Size(100, 21);
			this.CutterAlertDelayUnit.TabIndex = 3;
			this.CutterAlertDelayUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// CutterAlertMessage
			// 
			this.CutterAlertMessage.Location = new System.Drawing.Point(328, 16);
			this.CutterAlertMessage.Name = "CutterAlertMessage";
			this.CutterAlertMessage.Size = new System.Drawing.Size(180, 21);
			this.CutterAlertMessage.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Head lifted:";
			// 
			// HeadLiftedAlertSetting
			// 
			this.HeadLiftedAlertSetting.Location = new System.Drawing.Point(90, 42);
			this.HeadLiftedAlertSetting.Name = "HeadLiftedAlertSetting";
			this.HeadLiftedAlertSetting.Size = new System.Drawing.Size(80, 21);
			this.HeadLiftedAlertSetting.TabIndex = 6;
			this.HeadLiftedAlertSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// HeadLiftedAlertDelayRepeat
			// 
			this.HeadLiftedAlertDelayRepeat.Location = new System.Drawing.Point(176, 42);
			this.HeadLiftedAlertDelayRepeat.Name = "HeadLiftedAlertDelayRepeat";
			this.HeadLiftedAlertDelayRepeat.Size = new System.Drawing.Size(40, 21);
			this.HeadLiftedAlertDelayRepeat.TabIndex = 7;
			// 
			// HeadLiftedAlertDelayUnit
			// 
			this.HeadLiftedAlertDelayUnit.Location = new System.Drawing.Point(222, 42);
			this.HeadLiftedAlertDelayUnit.Name = "HeadLiftedAlertDelayUnit";
			this.HeadLiftedAlertDelayUnit.Size = new System.Drawing.Size(100, 21);
			this.HeadLiftedAlertDelayUnit.TabIndex = 8;
			this.HeadLiftedAlertDelayUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// HeadLiftedAlertMessage
			// 
			this.HeadLiftedAlertMessage.Location = new System.Drawing.Point(328, 42);
			this.HeadLiftedAlertMessage.Name = "HeadLiftedAlertMessage";
			this.HeadLiftedAlertMessage.Size = new System.Drawing.Size(180, 21);
			this.HeadLiftedAlertMessage.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 71);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 10;
			this.label3.Text = "Odometer:";
			// 
			// OdometerAlertSetting
			// 
			this.OdometerAlertSetting.Location = new System.Drawing.Point(90, 68);
			this.OdometerAlertSetting.Name = "OdometerAlertSetting";
			this.OdometerAlertSetting.Size = new System.Drawing.Size(80, 21);
			this.OdometerAlertSetting.TabIndex = 11;
			this.OdometerAlertSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// OdometerAlertDelayRepeat
			// 
			this.OdometerAlertDelayRepeat.Location = new System.Drawing.Point(176, 68);
			this.OdometerAlertDelayRepeat.Name = "OdometerAlertDelayRepeat";
			this.OdometerAlertDelayRepeat.Size = new System.Drawing.Size(40, 21);
			this.OdometerAlertDelayRepeat.TabIndex = 12;
			// 
			// OdometerAlertDelayUnit
			// 
			this.OdometerAlertDelayUnit.Location = new System.Drawing.Point(222, 68);
			this.OdometerAlertDelayUnit.Name = "OdometerAlertDelayUnit";
			this.OdometerAlertDelayUnit.Size = new System.Drawing.Size(100, 21);
			this.OdometerAlertDelayUnit.TabIndex = 13;
			this.OdometerAlertDelayUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// OdometerAlertMessage
			// 
			this.OdometerAlertMessage.Location = new System.Drawing.Point(328, 68);
			this.OdometerAlertMessage.Name = "OdometerAlertMessage";
			this.OdometerAlertMessage.Size = new System.Drawing.Size(180, 21);
			this.OdometerAlertMessage.TabIndex = 14;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 97);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 15;
			this.label4.Text = "Paper end:";
			// 
			// PaperEndAlertSetting
			// 
			this.PaperEndAlertSetting.Location = new System.Drawing.Point(90, 94);
			this.PaperEndAlertSetting.Name = "PaperEndAlertSetting";
			this.PaperEndAlertSetting.Size = new System.Drawing.Size(80, 21);
			this.PaperEndAlertSetting.TabIndex = 16;
			this.PaperEndAlertSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// PaperEndAlertDelayRepeat
			// 
			this.PaperEndAlertDelayRepeat.Location = new System.Drawing.Point(176, 94);
			this.PaperEndAlertDelayRepeat.Name = "PaperEndAlertDelayRepeat";
			this.PaperEndAlertDelayRepeat.Size = new System.Drawing.Size(40, 21);
			this.PaperEndAlertDelayRepeat.TabIndex = 17;
			// 
			// PaperEndAlertDelayUnit
			// 
			this.PaperEndAlertDelayUnit.Location = new System.Drawing.Point(222, 94);
			this.PaperEndAlertDelayUnit.Name = "PaperEndAlertDelayUnit";
			this.PaperEndAlertDelayUnit.Size = new System.Drawing.Size(100, 21);
			this.PaperEndAlertDelayUnit.TabIndex = 18;
			this.PaperEndAlertDelayUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// PaperEndAlertMessage
			// 
			this.PaperEndAlertMessage.Location = new System.Drawing.Point(328, 94);
			this.PaperEndAlertMessage.Name = "PaperEndAlertMessage";
			this.PaperEndAlertMessage.Size = new System.Drawing.Size(180, 21);
			this.PaperEndAlertMessage.TabIndex = 19;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(6, 123);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 20;
			this.label5.Text = "Pause:";
			// 
			// PauseAlertSetting
			// 
			this.PauseAlertSetting.Location = new System.Drawing.Point(90, 120);
			this.PauseAlertSetting.Name = "PauseAlertSetting";
			this.PauseAlertSetting.Size = new System.Drawing.Size(80, 21);
			this.PauseAlertSetting.TabIndex = 21;
			this.PauseAlertSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// PauseAlertDelayRepeat
			// 
			this.PauseAlertDelayRepeat.Location = new System.Drawing.Point(176, 120);
			this.PauseAlertDelayRepeat.Name = "PauseAlertDelayRepeat";
			this.PauseAlertDelayRepeat.Size = new System.Drawing.Size(40, 21);
			this.PauseAlertDelayRepeat.TabIndex = 22;
			// 
			// PauseAlertDelayUnit
			// 
			this.PauseAlertDelayUnit.Location = new System.Drawing.Point(222, 120);
			this.PauseAlertDelayUnit.Name = "PauseAlertDelayUnit";
			this.PauseAlertDelayUnit.Size = new System.Drawing.Size(100, 21);
			this.PauseAlertDelayUnit.TabIndex = 23;
			this.PauseAlertDelayUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// PauseAlertMessage
			// 
			this.PauseAlertMessage.Location = new System.Drawing.Point(328, 120);
			this.PauseAlertMessage.Name = "PauseAlertMessage";
			this.PauseAlertMessage.Size = new System.Drawing.Size(180, 21);
			this.PauseAlertMessage.TabIndex = 24;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(6, 149);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 16);
			this.label6.TabIndex = 25;
			this.label6.Text = "Ribbon end:";
			// 
			// RibbonEndAlertSetting
			// 
			this.RibbonEndAlertSetting.Location = new System.Drawing.Point(90, 146);
			this.RibbonEndAlertSetting.Name = "RibbonEndAlertSetting";
			this.RibbonEndAlertSetting.Size = new System.Drawing.Size(80, 21);
			this.RibbonEndAlertSetting.TabIndex = 26;
			this.RibbonEndAlertSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// RibbonEndAlertDelayRepeat
			// 
			this.RibbonEndAlertDelayRepeat.Location = new System.Drawing.Point(176, 146);
			this.RibbonEndAlertDelayRepeat.Name = "RibbonEndAlertDelayRepeat";
			this.RibbonEndAlertDelayRepeat.Size = new System.Drawing.Size(40, 21);
			this.RibbonEndAlertDelayRepeat.TabIndex = 27;
			// 
			// RibbonEndAlertDelayUnit
			// 
			this.RibbonEndAlertDelayUnit.Location = new System.Drawing.Point(222, 146);
			this.RibbonEndAlertDelayUnit.Name = "RibbonEndAlertDelayUnit";
			this.RibbonEndAlertDelayUnit.Size = new System.Drawing.Size(100, 21);
			this.RibbonEndAlertDelayUnit.TabIndex = 28;
			this.RibbonEndAlertDelayUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// RibbonEndAlertMessage
			// 
			this.RibbonEndAlertMessage.Location = new System.Drawing.Point(328, 146);
			this.RibbonEndAlertMessage.Name = "RibbonEndAlertMessage";
			this.RibbonEndAlertMessage.Size = new System.Drawing.Size(180, 21);
			this.RibbonEndAlertMessage.TabIndex = 29;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(6, 175);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 16);
			this.label7.TabIndex = 30;
			this.label7.Text = "Setup:";
			// 
			// SetupAlertSetting
			// 
			this.SetupAlertSetting.Location = new System.Drawing.Point(90, 172);
			this.SetupAlertSetting.Name = "SetupAlertSetting";
			this.SetupAlertSetting.Size = new System.Drawing.Size(80, 21);
			this.SetupAlertSetting.TabIndex = 31;
			this.SetupAlertSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// SetupAlertDelayRepeat
			// 
			this.SetupAlertDelayRepeat.Location = new System.Drawing.Point(176, 172);
			this.SetupAlertDelayRepeat.Name = "SetupAlertDelayRepeat";
			this.SetupAlertDelayRepeat.Size = new System.Drawing.Size(40, 21);
			this.SetupAlertDelayRepeat.TabIndex = 32;
			// 
			// SetupAlertDelayUnit
			// 
			this.SetupAlertDelayUnit.Location = new System.Drawing.Point(222, 172);
			this.SetupAlertDelayUnit.Name = "SetupAlertDelayUnit";
			this.SetupAlertDelayUnit.Size = new System.Drawing.Size(100, 21);
			this.SetupAlertDelayUnit.TabIndex = 33;
			this.SetupAlertDelayUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// SetupAlertMessage
			// 
			this.SetupAlertMessage.Location = new System.Drawing.Point(328, 172);
			this.SetupAlertMessage.Name = "SetupAlertMessage";
			this.SetupAlertMessage.Size = new System.Drawing.Size(180, 21);
			this.SetupAlertMessage.TabIndex = 34;
			// 
			// buttonDefault
			// 
			this.buttonDefault.Location = new System.Drawing.Point(436, 276);
			this.buttonDefault.Name = "buttonDefault";
			this.buttonDefault.Size = new System.Drawing.Size(96, 24);
			this.buttonDefault.TabIndex = 35;
			this.buttonDefault.Text = "Default";
			this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
			// 
			// AlertsDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(566, 384);
			this.Name = "AlertsDlg";
			this.Text = "AlertsDlg";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void RelateControlAndParameters()
		{
			// tabPage1 stands at index 0 after InitializeComponent: drop it, leaving the Alerts page.
			this.tabControl1.TabPages.RemoveAt(0);

			this._relations.Add(this.CutterAlertSetting, this._device.UserConfig.Parameters.CutterAlert.Setting);
			this._relations.Add(this.CutterAlertDelayRepeat, this._device.UserConfig.Parameters.CutterAlert.DelayRepeat);
			this._relations.Add(this.CutterAlertDelayUnit, this._device.UserConfig.Parameters.CutterAlert.DelayUnit);
			this._relations.Add(this.CutterAlertMessage, this._device.UserConfig.Parameters.CutterAlert.Message);
			this._relations.Add(this.HeadLiftedAlertSetting, this._device.UserConfig.Parameters.HeadLiftedAlert.Setting);
			this._relations.Add(this.HeadLiftedAlertDelayRepeat, this._device.UserConfig.Parameters.HeadLiftedAlert.DelayRepeat);
			this._relations.Add(this.HeadLiftedAlertDelayUnit, this._device.UserConfig.Parameters.HeadLiftedAlert.DelayUnit);
			this._relations.Add(this.HeadLiftedAlertMessage, this._device.UserConfig.Parameters.HeadLiftedAlert.Message);
			this._relations.Add(this.OdometerAlertSetting, this._device.UserConfig.Parameters.OdometerAlert.Setting);
			this._relations.Add(this.OdometerAlertDelayRepeat, this._device.UserConfig.Parameters.OdometerAlert.DelayRepeat);
			this._relations.Add(this.OdometerAlertDelayUnit, this._device.UserConfig.Parameters.OdometerAlert.DelayUnit);
			this._relations.Add(this.OdometerAlertMessage, this._device.UserConfig.Parameters.OdometerAlert.Message);
			this._relations.Add(this.PaperEndAlertSetting, this._device.UserConfig.Parameters.PaperEndAlert.Setting);
			this._relations.Add(this.PaperEndAlertDelayRepeat, this._device.UserConfig.Parameters.PaperEndAlert.DelayRepeat);
			this._relations.Add(this.PaperEndAlertDelayUnit, this._device.UserConfig.Parameters.PaperEndAlert.DelayUnit);
			this._relations.Add(this.PaperEndAlertMessage, this._device.UserConfig.Parameters.PaperEndAlert.Message);
			this._relations.Add(this.PauseAlertSetting, this._device.UserConfig.Parameters.PauseAlert.Setting);
			this._relations.Add(this.PauseAlertDelayRepeat, this._device.UserConfig.Parameters.PauseAlert.DelayRepeat);
			this._relations.Add(this.PauseAlertDelayUnit, this._device.UserConfig.Parameters.PauseAlert.DelayUnit);
			this._relations.Add(this.PauseAlertMessage, this._device.UserConfig.Parameters.PauseAlert.Message);
			this._relations.Add(this.RibbonEndAlertSetting, this._device.UserConfig.Parameters.RibbonEndAlert.Setting);
			this._relations.Add(this.RibbonEndAlertDelayRepeat, this._device.UserConfig.Parameters.RibbonEndAlert.DelayRepeat);
			this._relations.Add(this.RibbonEndAlertDelayUnit, this._device.UserConfig.Parameters.RibbonEndAlert.DelayUnit);
			this._relations.Add(this.RibbonEndAlertMessage, this._device.UserConfig.Parameters.RibbonEndAlert.Message);
			this._relations.Add(this.SetupAlertSetting, this._device.UserConfig.Parameters.SetupAlert.Setting);
			this._relations.Add(this.SetupAlertDelayRepeat, this._device.UserConfig.Parameters.SetupAlert.DelayRepeat);
			this._relations.Add(this.SetupAlertDelayUnit, this._device.UserConfig.Parameters.SetupAlert.DelayUnit);
			this._relations.Add(this.SetupAlertMessage, this._device.UserConfig.Parameters.SetupAlert.Message);
		}

		private void buttonDefault_Click(object sender, System.EventArgs e)
		{
			this.SetFactoryDefault(this.tabPage2);
		}
	}
}
