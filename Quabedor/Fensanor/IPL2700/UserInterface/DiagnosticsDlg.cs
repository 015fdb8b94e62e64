/*
 * Shows the device's environment info, kernel log, memory info, network statistics and system info
 * in five multiline text boxes, one per tab, on top of the base settings dialog. On load it
 * adjusts the base buttons and refreshes from the device only when no environment info has been
 * read yet. Every Refresh button runs RefreshMe. RefreshMe asks the device for diagnostics only
 * over a serial or parallel connection and then reloads all five boxes from the stored parameters.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Communication;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	/// <summary>
	/// Summary description for DiagnosticsDlg.
	/// </summary>
	public class DiagnosticsDlg : Quabedor.Fensanor.IPL2700.Shared.dlgSettingsBase2
	{
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TextBox ultraTextEditor5;
		private System.Windows.Forms.Button ultraButton5;
		private System.Windows.Forms.TextBox ultraTextEditor1;
		private System.Windows.Forms.Button ultraButton4;
		private System.Windows.Forms.TextBox ultraTextEditor2;
		private System.Windows.Forms.Button ultraButton6;
		private System.Windows.Forms.TextBox ultraTextEditor3;
		private System.Windows.Forms.Button ultraButton7;
		private System.Windows.Forms.TextBox ultraTextEditor4;
		private System.Windows.Forms.Button ultraButton8;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DiagnosticsDlg():base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Both constructors subscribe dlg_Load, so a new constructor must do the same, or the
			// buttons and initial values are never set up.
			this.Load +=new EventHandler(dlg_Load);
		}

		public DiagnosticsDlg(Quabedor.Fensanor.IPL2700.Shared.IIPLDevice device, string title):base(device, title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Load +=new EventHandler(dlg_Load);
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
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.ultraTextEditor5 = new System.Windows.Forms.TextBox();
			this.ultraButton5 = new System.Windows.Forms.Button();
			this.ultraTextEditor1 = new System.Windows.Forms.TextBox();
			this.ultraButton4 = new System.Windows.Forms.Button();
			this.ultraTextEditor2 = new System.Windows.Forms.TextBox();
			this.ultraButton6 = new System.Windows.Forms.Button();
			this.ultraTextEditor3 = new System.Windows.Forms.TextBox();
			this.ultraButton7 = new System.Windows.Forms.Button();
			this.ultraTextEditor4 = new System.Windows.Forms.TextBox();
			this.ultraButton8 = new System.Windows.Forms.Button();
			this.tabPage1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraButton1
			// 
			this.ultraButton1.Name = "ultraButton1";
			// 
			// ultraButton2
			// 
			this.ultraButton2.Name = "ultraButton2";
			// 
			// ultraButton3
			// 
			this.ultraButton3.Name = "ultraButton3";
			// 
			// tabPage1
			// 
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Controls.Add(this.ultraTextEditor5);
			this.tabPage1.Controls.Add(this.ultraButton5);
			// 
			// tabControl1
			// 
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.ultraTextEditor1);
			this.tabPage2.Controls.Add(this.ultraButton4);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(300, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Kernel";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.ultraTextEditor2);
			this.tabPage3.Controls.Add(this.ultraButton6);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(300, 310);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Memory";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.ultraTextEditor3);
			this.tabPage4.Controls.Add(this.ultraButton7);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(300, 310);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Network";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.ultraTextEditor4);
			this.tabPage5.Controls.Add(this.ultraButton8);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(300, 310);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "System";
			// 
			// ultraTextEditor5
			// 
			this.ultraTextEditor5.Location = new System.Drawing.Point(13, 16);
			this.ultraTextEditor5.Multiline = true;
			this.ultraTextEditor5.Name = "ultraTextEditor5";
			this.ultraTextEditor5.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.ultraTextEditor5.Size = new System.Drawing.Size(272, 240);
			this.ultraTextEditor5.TabIndex = 17;
			this.ultraTextEditor5.Text = "";
			// 
			// ultraButton5
			// 
			this.ultraButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton5.Location = new System.Drawing.Point(213, 272);
			this.ultraButton5.Name = "ultraButton5";
			this.ultraButton5.TabIndex = 16;
			this.ultraButton5.Text = "Refresh";
			this.ultraButton5.Click +=new EventHandler(ultraButton5_Click);
			// 
			// ultraTextEditor1
			// 
			this.ultraTextEditor1.Location = new System.Drawing.Point(13, 16);
			this.ultraTextEditor1.Multiline = true;
			this.ultraTextEditor1.Name = "ultraTextEditor1";
			this.ultraTextEditor1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.ultraTextEditor1.Size = new System.Drawing.Size(272, 240);
			this.ultraTextEditor1.TabIndex = 19;
			this.ultraTextEditor1.Text = "";
			// 
			// ultraButton4
			// 
			this.ultraButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton4.Location = new System.Drawing.Point(213, 272);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.TabIndex = 18;
			this.ultraButton4.Text = "Refresh";
			this.ultraButton4.Click +=new EventHandler(ultraButton4_Click);
			// 
			// ultraTextEditor2
			// 
			this.ultraTextEditor2.Location = new System.Drawing.Point(13, 16);
			this.ultraTextEditor2.Multiline = true;
			this.ultraTextEditor2.Name = "ultraTextEditor2";
			this.ultraTextEditor2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.ultraTextEditor2.Size = new System.Drawing.Size(272, 240);
			this.ultraTextEditor2.TabIndex = 19;
			this.ultraTextEditor2.Text = "";
			// 
			// ultraButton6
			// 
			this.ultraButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton6.Location = new System.Drawing.Point(213, 272);
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.TabIndex = 18;
			this.ultraButton6.Text = "Refresh";
			this.ultraButton6.Click +=new EventHandler(ultraButton6_Click);
			// 
			// ultraTextEditor3
			// 
			this.ultraTextEditor3.Location = new System.Drawing.Point(13, 16);
			this.ultraTextEditor3.Multiline = true;
			this.ultraTextEditor3.Name = "ultraTextEditor3";
			this.ultraTextEditor3.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.ultraTextEditor3.Size = new System.Drawing.Size(272, 240);
			this.ultraTextEditor3.TabIndex = 19;
			this.ultraTextEditor3.Text = "";
			// 
			// ultraButton7
			// 
			this.ultraButton7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton7.Location = new System.Drawing.Point(213, 272);
			this.ultraButton7.Name = "ultraButton7";
			this.ultraButton7.TabIndex = 18;
			this.ultraButton7.Text = "Refresh";
			this.ultraButton7.Click +=new EventHandler(ultraButton7_Click);
			// 
			// ultraTextEditor4
			// 
			this.ultraTextEditor4.Location = new System.Drawing.Point(13, 16);
			this.ultraTextEditor4.Multiline = true;
			this.ultraTextEditor4.Name = "ultraTextEditor4";
			this.ultraTextEditor4.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.ultraTextEditor4.Size = new System.Drawing.Size(272, 240);
			this.ultraTextEditor4.TabIndex = 19;
			this.ultraTextEditor4.Text = "";
			// 
			// ultraButton8
			// 
			this.ultraButton8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton8.Location = new System.Drawing.Point(213, 272);
			this.ultraButton8.Name = "ultraButton8";
			this.ultraButton8.TabIndex = 18;
			this.ultraButton8.Text = "Refresh";
			this.ultraButton8.Click +=new EventHandler(ultraButton8_Click);
			// 
			// DiagnosticsDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(326, 384);
			this.Name = "DiagnosticsDlg";
			this.Text = "DiagnosticsDlg";
			this.tabPage1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region dlgSettingsBase

		/// <summary>
		/// Nothing is related to parameters here, because the boxes are filled directly by Setvalue
		/// instead.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
		}

		private void RefreshMe()
		{
			if(_device.Connection != null)
			{
    			// Diagnostics are requested only over serial or parallel connections. For any
    			// other connection, or for none, the boxes just show whatever values are already
    			// stored.
    			if (_device.Connection.Type() == Communication.Connection2.ConnectionTypes.Serial || _device.Connection is Communication.Connection2.ParallelConnection)
				{
					_device.Diagnostics(); 
				}
			}
			// Runs even when no diagnostics were requested, so the boxes always reflect the
			// current stored parameters.
			Setvalue();
		}

		private void Setvalue()
		{
			ultraTextEditor5.Text = _device.UserConfig.Parameters.EnvironmentInfo.ToString();
			ultraTextEditor1.Text = _device.UserConfig.Parameters.KernelLog.ToString();
			ultraTextEditor2.Text = _device.UserConfig.Parameters.MemInfo.ToString();
			ultraTextEditor3.Text = _device.UserConfig.Parameters.NetworkStatistics.ToString();
			ultraTextEditor4.Text = _device.UserConfig.Parameters.SystemInfo.ToString();
		}
		#endregion

		private void dlg_Load(object sender, EventArgs e)
		{
			// The first and third base buttons are hidden, and the second is relabelled Close.
			ultraButton1.Visible = false;
			ultraButton3.Visible = false;
			ultraButton2.Text = "Close";

			// check if we Diagnostics is already read, if not refresh
			if(_device.UserConfig.Parameters.EnvironmentInfo.ToString().Length == 0)
			{
				// An empty environment text, as on first opening, means nothing has been read, so
				// RefreshMe fetches the diagnostics and fills all five boxes.
				RefreshMe();
			}

			//set values
			Setvalue();
		}

		#region Refresh
		/// <summary>
		/// All five Refresh buttons perform the same full refresh, so each one reloads every tab,
		/// not just its own.
		/// </summary>
		private void ultraButton5_Click(object sender, EventArgs e)
		{
			RefreshMe();
		}

		private void ultraButton4_Click(object sender, EventArgs e)
		{
			RefreshMe();
		}

		private void ultraButton6_Click(object sender, EventArgs e)
		{
			RefreshMe();
		}

		private void ultraButton7_Click(object sender, EventArgs e)
		{
			RefreshMe();
		}

		private void ultraButton8_Click(object sender, EventArgs e)
		{
			RefreshMe();
		}
		#endregion
	}
}
