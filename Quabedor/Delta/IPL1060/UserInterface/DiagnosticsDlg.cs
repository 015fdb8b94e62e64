// Joined from 038_QuabedorTALRETORIPL1000/src/UserInterface/DiagnosticsDlg.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Shows five diagnostic texts held in the device's parameters, one per tab, each in a multiline
 * text box with its own Refresh button. Every Refresh button, and the first load, go through
 * RefreshMe. RefreshMe queries the device only over a Telnet or serial connection and then copies
 * all five values into the boxes through Setvalue. No controls are bound to parameters, so the
 * load handler hides the Apply and factory-defaults buttons.
 */
using System;
using System.Windows.Forms;
using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Communication.Connection2;

namespace Quabedor.Delta.IPL1060.UserInterface
{
	public class DiagnosticsDlg : dlgSettingsBase2
	{
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        /// <summary>
        /// This box sits on tabPage1 and shows EnvironmentInfo; editors 1 to 4 show the kernel log,
        /// memory, network and system texts on tabs 2 to 5.
        /// </summary>
        private TextBox ultraTextEditor5;
        private Button ultraButton5;
        private TextBox ultraTextEditor1;
        private Button ultraButton4;
        private TextBox ultraTextEditor2;
        private Button ultraButton6;
        private TextBox ultraTextEditor3;
        private Button ultraButton7;
        private TextBox ultraTextEditor4;
        private Button ultraButton8;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public DiagnosticsDlg()
		{
			InitializeComponent();
            // Both constructors wire the Load handler. Any further constructor must wire it too,
            // or the buttons are never adjusted and no values are shown.
            this.Load += new System.EventHandler(this.dlg_Load);
		}

		public DiagnosticsDlg(IIPLDevice device, string title): base(device, title)
		{
			InitializeComponent();
            this.Load += new System.EventHandler(this.dlg_Load);
        }

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Komponentendesigner generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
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
            this.tabPage1.Controls.Add(this.ultraTextEditor5);
            this.tabPage1.Controls.Add(this.ultraButton5);
            this.tabPage1.Name = "tabPage1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Name = "tabControl1";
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
            this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);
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
            this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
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
            this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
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
            this.ultraButton7.Click += new System.EventHandler(this.ultraButton7_Click);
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
            this.ultraButton8.Click += new System.EventHandler(this.ultraButton8_Click);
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

        /// <summary>
        /// Left empty, so nothing is registered in _relations; the tabs only display values.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
        }

        private void RefreshMe()
        {
            if (_device.Connection != null)
            {
                // If there is no connection, or the connection is of any other type, the device is
                // not queried and the cached values are shown again.
                if (_device.Connection.Type() == ConnectionTypes.Network ||
                     _device.Connection.Type() == ConnectionTypes.Serial ||
                     _device.Connection.Type() == ConnectionTypes.Parallel)
                {
                    _device.Diagnostics();
                }
            }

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

        private void dlg_Load(object sender, EventArgs e)
        {
            //Apply OK Button
            ultraButton1.Visible = false;
            //Factory Defaults...
            ultraButton3.Visible = false;
            //Cancel
            ultraButton2.Text = "Close";

            // An empty EnvironmentInfo is taken as a sign that diagnostics were never fetched, so
            // only then is the device queried on open. Setvalue runs either way, so stored values
            // appear without a round trip.
            if (_device.UserConfig.Parameters.EnvironmentInfo.ToString().Length == 0)
            {
                this.RefreshMe();
            }
            Setvalue();
        }

        private void ultraButton5_Click(object sender, EventArgs e)
        {
            // Each tab's Refresh button reloads all five tabs, not just its own.
            this.RefreshMe();
        }

        private void ultraButton4_Click(object sender, EventArgs e)
        {
            this.RefreshMe();
        }

        private void ultraButton6_Click(object sender, EventArgs e)
        {
            this.RefreshMe();
        }

        private void ultraButton7_Click(object sender, EventArgs e)
        {
            this.RefreshMe();
        }

        private void ultraButton8_Click(object sender, EventArgs e)
        {
            this.RefreshMe();
        }

    }
}
