using System.Windows.Forms;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration.Parameter;

namespace Quabedor.ESCP.Core.UserInterface
{
	///	<summary>
	///	Avalanche dialog: whether the printer runs the Avalanche agent, and the agent's server
	///	address, port, user and password.
	///	</summary>
	public class AvalancheSubsystemDlg : SubsystemDlgBase
	{
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private TableLayoutPanel avalancheTable;

		public AvalancheSubsystemDlg()
		{
			InitializeComponent();
		}

		public AvalancheSubsystemDlg(Quabedor.Shared.IDevice device, string title) : base(device, title)
		{
			InitializeComponent();
			// As in the other subsystem dialogs, the device constructor drops the tab at index 0.
			TabControl.Tabs.RemoveAt(0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.avalancheTable = new TableLayoutPanel();
			this.ultraTabPageControl3.SuspendLayout();
			this.SuspendLayout();
			// 
			// avalancheTable
			// 
			this.avalancheTable.ColumnCount = 2;
			this.avalancheTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
			this.avalancheTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.avalancheTable.Dock = DockStyle.Fill;
			this.avalancheTable.AutoScroll = true;
			this.avalancheTable.Name = "avalancheTable";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.avalancheTable);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.ultraTabPageControl3);
			ultraTab1.TabPage = this.ultraTabPageControl3;
			ultraTab1.Text = "Avalanche";
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1 });
			// 
			// AvalancheSubsystemDlg
			// 
			this.Name = "AvalancheSubsystemDlg";
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void RelateControlAndParameters()
		{
			ParameterCol p = ((ESCPDevice)this._device).UserConfig.Parameters;

			AddParameterRow(avalancheTable, "Agent mode", p.AvalancheAgentMode);
			AddParameterRow(avalancheTable, "Server address", p.AvalancheAgentAddress);
			AddParameterRow(avalancheTable, "Server port", p.AvalancheAgentPort);
			AddParameterRow(avalancheTable, "User", p.AvalancheAgentUser);
			AddParameterRow(avalancheTable, "Password", p.AvalancheAgentPassword);
		}
	}
}
