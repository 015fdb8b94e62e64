/*
 * Settings form that adds an Avalanche tab to dlgSettingsBase2. RelateControlAndParameters drops
 * the base's first tab and registers five controls against Avalanche parameters of the device's
 * user configuration in _relations. EnablerMode changes switch the address, port, user and
 * password boxes on or off, and the Factory Defaults button calls SetFactoryDefault for this tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	/// <summary>
	/// Summary description for AvalancheDlg.
	/// </summary>
	public class AvalancheDlg : Quabedor.Fensanor.IPL2700.Shared.dlgSettingsBase2
	{
		private TabPage tabPage2;
		private TextBox AgentPassword;
		private Label ultraLabel7;
		private Label ultraLabel5;
		private TextBox AgentUser;
		private Label ultraLabel4;
		private TextBox AvalanchePort;
		private Label ultraLabel2;
		private ComboBox EnablerMode;
		private Label ultraLabel1;
		private Button ultraButton6;
		private TextBox AgentAddress;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		public AvalancheDlg() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public AvalancheDlg(Quabedor.Fensanor.IPL2700.Shared.IIPLDevice device, string title) : base(device, title)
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
			// The base Dispose runs whether or not disposing is true.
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
			this.EnablerMode.SelectedIndexChanged += new System.EventHandler(this.EnablerMode_SelectedIndexChanged);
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
			this.ultraButton6.FlatStyle = FlatStyle.System;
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
			// 
			// AvalancheDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(326, 384);
			this.Name = "AvalancheDlg";
			this.Text = "AvalancheDlg";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void RelateControlAndParameters()
		{
			// Removes index 0. InitializeComponent moved tabPage1 to child index 0 after placing
			// tabPage2, so the base's page is removed and the Avalanche tab remains.
			this.tabControl1.TabPages.RemoveAt(0);

			this._relations.Add(this.AvalanchePort, this._device.UserConfig.Parameters.AvalanchePort);
			this._relations.Add(this.EnablerMode, this._device.UserConfig.Parameters.AvalancheEnablerMode);
			this._relations.Add(this.AgentAddress, this._device.UserConfig.Parameters.AvalancheAgentAddress);
			this._relations.Add(this.AgentPassword, this._device.UserConfig.Parameters.AvalanchePassword);
			this._relations.Add(this.AgentUser, this._device.UserConfig.Parameters.AvalancheUser);
		}

		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			this.SetFactoryDefault(this.tabPage2);
		}

		private void EnablerMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The items are lowercase, but capitalized text is accepted too. Broadcast disables
			// only the address and port, disable turns all four off, and manual or an empty Text
			// with nothing selected enables all four.
			if (this.EnablerMode.Text.Equals("broadcast") || this.EnablerMode.Text.Equals("Broadcast"))
			{
				this.AgentAddress.Enabled = false;
				this.AvalanchePort.Enabled = false;
				this.AgentUser.Enabled = true;
				this.AgentPassword.Enabled = true;
			}
			else if (this.EnablerMode.Text.Equals("disable") || this.EnablerMode.Text.Equals("Disable"))
			{
				this.AgentAddress.Enabled = false;
				this.AvalanchePort.Enabled = false;
				this.AgentUser.Enabled = false;
				this.AgentPassword.Enabled = false;
			}
			else
			{
				this.AgentAddress.Enabled = true;
				this.AvalanchePort.Enabled = true;
				this.AgentUser.Enabled = true;
				this.AgentPassword.Enabled = true;
			}
		}
	}
}
