// Joined from 038_QuabedorTALRETORIPL1000/src/UserInterface/AvalancheDlg.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Edits the device's remote-management agent settings on a single tab. The constructor builds the
 * controls, then RelateControlAndParameters drops the base dialog's first tab and pairs each field
 * with a device parameter in _relations. The Factory Defaults button passes only the Avalanche tab
 * page to the base class's reset.
 */
using System;
using System.Windows.Forms;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.UserInterface
{
	public class AvalancheDlg : dlgSettingsBase2
	{
        private TabPage tabPage2;
        private TextBox AgentPassword;
        private Label ultraLabel7;
        private Label ultraLabel5;
        private TextBox AgentUser;
        private Label ultraLabel4;
        private TextBox AvalanchePort;
        private Label ultraLabel2;
        /// <summary>
        /// This is a DropDownList, so the mode can only be one of the three listed entries and
        /// never free text.
        /// </summary>
        private ComboBox EnablerMode;
        private Label ultraLabel1;
        private Button ultraButton6;
        private TextBox AgentAddress;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public AvalancheDlg()
		{
			InitializeComponent();
		}
		public AvalancheDlg(IIPLDevice device, string title): base(device, title)
		{
            InitializeComponent();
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
            this.AgentPassword = new System.Windows.Forms.TextBox();
            this.ultraLabel7 = new System.Windows.Forms.Label();
            this.ultraLabel5 = new System.Windows.Forms.Label();
            this.AgentUser = new System.Windows.Forms.TextBox();
            this.ultraLabel4 = new System.Windows.Forms.Label();
            this.AvalanchePort = new System.Windows.Forms.TextBox();
            this.ultraLabel2 = new System.Windows.Forms.Label();
            this.EnablerMode = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new System.Windows.Forms.Label();
            this.ultraButton6 = new System.Windows.Forms.Button();
            this.AgentAddress = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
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
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.AgentPassword);
            this.tabPage2.Controls.Add(this.ultraLabel7);
            this.tabPage2.Controls.Add(this.ultraLabel5);
            this.tabPage2.Controls.Add(this.AgentUser);
            this.tabPage2.Controls.Add(this.ultraLabel4);
            this.tabPage2.Controls.Add(this.AvalanchePort);
            this.tabPage2.Controls.Add(this.ultraLabel2);
            this.tabPage2.Controls.Add(this.EnablerMode);
            this.tabPage2.Controls.Add(this.ultraLabel1);
            this.tabPage2.Controls.Add(this.ultraButton6);
            this.tabPage2.Controls.Add(this.AgentAddress);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(300, 310);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Avalanche";
            // 
            // AgentPassword
            // 
            this.AgentPassword.Location = new System.Drawing.Point(110, 139);
            this.AgentPassword.Name = "AgentPassword";
            this.AgentPassword.PasswordChar = '*';
            this.AgentPassword.Size = new System.Drawing.Size(160, 20);
            this.AgentPassword.TabIndex = 64;
            this.AgentPassword.Text = "";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Location = new System.Drawing.Point(6, 139);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel7.TabIndex = 69;
            this.ultraLabel7.Text = "Agent Password:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Location = new System.Drawing.Point(6, 115);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel5.TabIndex = 68;
            this.ultraLabel5.Text = "Agent User:";
            // 
            // AgentUser
            // 
            this.AgentUser.Location = new System.Drawing.Point(110, 107);
            this.AgentUser.Name = "AgentUser";
            this.AgentUser.Size = new System.Drawing.Size(160, 20);
            this.AgentUser.TabIndex = 63;
            this.AgentUser.Text = "";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Location = new System.Drawing.Point(6, 83);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel4.TabIndex = 66;
            this.ultraLabel4.Text = "Port:";
            // 
            // AvalanchePort
            // 
            this.AvalanchePort.Location = new System.Drawing.Point(110, 75);
            this.AvalanchePort.Name = "AvalanchePort";
            this.AvalanchePort.Size = new System.Drawing.Size(160, 20);
            this.AvalanchePort.TabIndex = 62;
            this.AvalanchePort.Text = "";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Location = new System.Drawing.Point(6, 51);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel2.TabIndex = 64;
            this.ultraLabel2.Text = "Agent Address:";
            // 
            // EnablerMode
            // 
            this.EnablerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EnablerMode.Items.AddRange(new object[] {
            "disable",
            "manual",
            "broadcast"});
            this.EnablerMode.Location = new System.Drawing.Point(110, 11);
            this.EnablerMode.Name = "EnablerMode";
            this.EnablerMode.Size = new System.Drawing.Size(96, 21);
            this.EnablerMode.TabIndex = 60;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel1.TabIndex = 62;
            this.ultraLabel1.Text = "Enabler Mode:";
            // 
            // ultraButton6
            // 
            this.ultraButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ultraButton6.Location = new System.Drawing.Point(190, 275);
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.Size = new System.Drawing.Size(104, 24);
            this.ultraButton6.TabIndex = 65;
            this.ultraButton6.Text = "Factory Defaults";
            this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
            // 
            // AgentAddress
            // 
            this.AgentAddress.Location = new System.Drawing.Point(110, 43);
            this.AgentAddress.Name = "AgentAddress";
            this.AgentAddress.Size = new System.Drawing.Size(160, 20);
            this.AgentAddress.TabIndex = 61;
            this.AgentAddress.Text = "";
            // 
            // AvalancheDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(326, 384);
            this.Name = "AvalancheDlg";
            this.Text = "AvalancheDlg";
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        protected override void RelateControlAndParameters()
        {
            // The designer places tabPage1 before tabPage2, so index 0 is the base dialog's own
            // tab and the Avalanche tab is left as the only page.
            tabControl1.TabPages.RemoveAt(0);
            _relations.Add(AvalanchePort, _device.UserConfig.Parameters.AvalanchePort);
            _relations.Add(EnablerMode, _device.UserConfig.Parameters.AvalancheEnablerMode);
            _relations.Add(AgentAddress, _device.UserConfig.Parameters.AvalancheAgentAddress);
            _relations.Add(AgentPassword, _device.UserConfig.Parameters.AvalanchePassword);
            _relations.Add(AgentUser, _device.UserConfig.Parameters.AvalancheUser);
        }

        private void ultraButton6_Click(object sender, EventArgs e)
        {
            // The page passed here is the one that holds all five agent fields.
            SetFactoryDefault(tabPage2);
        }

    }
}
