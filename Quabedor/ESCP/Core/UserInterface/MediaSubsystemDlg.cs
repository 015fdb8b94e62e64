using System.Windows.Forms;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration.Parameter;

namespace Quabedor.ESCP.Core.UserInterface
{
	///	<summary>
	///	Printer settings dialog: darkness, print mode and emulation on the first page, the RFID
	///	settings on the second. Settings the printer model does not have get no row, and the RFID
	///	page is dropped when the model has none of them.
	///	</summary>
	public class MediaSubsystemDlg : SubsystemDlgBase
	{
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTab printTab;
		private Infragistics.Win.UltraWinTabControl.UltraTab rfidTab;
		private TableLayoutPanel printTable;
		private TableLayoutPanel rfidTable;

		public MediaSubsystemDlg()
		{
			InitializeComponent();
		}

		public MediaSubsystemDlg(Quabedor.Shared.IDevice device, string title) : base(device, title)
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
			this.printTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.rfidTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.printTable = NewTable("printTable");
			this.rfidTable = NewTable("rfidTable");
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.printTable);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.rfidTable);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.ultraTabPageControl3);
			this.TabControl.Controls.Add(this.ultraTabPageControl4);
			this.printTab.TabPage = this.ultraTabPageControl3;
			this.printTab.Text = "Print";
			this.rfidTab.TabPage = this.ultraTabPageControl4;
			this.rfidTab.Text = "RFID";
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { this.printTab, this.rfidTab });
			// 
			// MediaSubsystemDlg
			// 
			this.Name = "MediaSubsystemDlg";
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private static TableLayoutPanel NewTable(string name)
		{
			TableLayoutPanel table = new TableLayoutPanel();
			table.ColumnCount = 2;
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			table.Dock = DockStyle.Fill;
			table.AutoScroll = true;
			table.Name = name;
			return table;
		}

		protected override void RelateControlAndParameters()
		{
			ParameterCol p = ((ESCPDevice)this._device).UserConfig.Parameters;

			AddParameterRow(printTable, "Darkness", p.DarkAdjust);
			AddParameterRow(printTable, "Print mode", p.PrintMode);
			AddParameterRow(printTable, "Emulation", p.Emulation);
			AddParameterRow(printTable, "Emulation start adjust", p.EmulationAdjustBase);
			AddParameterRow(printTable, "Emulation stop adjust", p.EmulationAdjustStop);

			AddParameterRow(rfidTable, "RFID", p.RfidEnable);
			AddParameterRow(rfidTable, "Retries", p.RfidRetries);
			AddParameterRow(rfidTable, "Tag adjust", p.RfidTagAdjust);
			AddParameterRow(rfidTable, "Void text", p.RfidVoidText);

			if (rfidTable.RowCount == 0)
				RemoveTab(rfidTab);
		}
	}
}
