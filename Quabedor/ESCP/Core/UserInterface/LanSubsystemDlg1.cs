using System.Windows.Forms;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration.Parameter;

namespace Quabedor.ESCP.Core.UserInterface
{
	///	<summary>
	///	Network dialog: the printer's address settings, SNMP and its traps, and dynamic DNS with
	///	the time server. Settings the printer model does not have get no row, and a page left with
	///	no rows is dropped.
	///	</summary>
	public class LanSubsystemDlg1 : SubsystemDlgBase
	{
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinTabControl.UltraTab generalTab;
		private Infragistics.Win.UltraWinTabControl.UltraTab snmpTab;
		private Infragistics.Win.UltraWinTabControl.UltraTab trapsTab;
		private Infragistics.Win.UltraWinTabControl.UltraTab ddnsTab;
		private TableLayoutPanel generalTable;
		private TableLayoutPanel snmpTable;
		private TableLayoutPanel trapsTable;
		private TableLayoutPanel ddnsTable;

		public LanSubsystemDlg1()
		{
			InitializeComponent();
		}

		public LanSubsystemDlg1(Quabedor.Shared.IDevice device, string title) : base(device, title)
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
			this.generalTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.snmpTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.trapsTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ddnsTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.generalTable = NewTable("generalTable");
			this.snmpTable = NewTable("snmpTable");
			this.trapsTable = NewTable("trapsTable");
			this.ddnsTable = NewTable("ddnsTable");
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl3..6
			// 
			this.ultraTabPageControl3.Controls.Add(this.generalTable);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl4.Controls.Add(this.snmpTable);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl5.Controls.Add(this.trapsTable);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl6.Controls.Add(this.ddnsTable);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.ultraTabPageControl3);
			this.TabControl.Controls.Add(this.ultraTabPageControl4);
			this.TabControl.Controls.Add(this.ultraTabPageControl5);
			this.TabControl.Controls.Add(this.ultraTabPageControl6);
			this.generalTab.TabPage = this.ultraTabPageControl3;
			this.generalTab.Text = "General";
			this.snmpTab.TabPage = this.ultraTabPageControl4;
			this.snmpTab.Text = "SNMP";
			this.trapsTab.TabPage = this.ultraTabPageControl5;
			this.trapsTab.Text = "Traps";
			this.ddnsTab.TabPage = this.ultraTabPageControl6;
			this.ddnsTab.Text = "DDNS";
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { this.generalTab, this.snmpTab, this.trapsTab, this.ddnsTab });
			// 
			// LanSubsystemDlg1
			// 
			this.Name = "LanSubsystemDlg1";
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl5.ResumeLayout(false);
			this.ultraTabPageControl6.ResumeLayout(false);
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

			AddParameterRow(generalTable, "IP selection", p.IpSelection);
			AddParameterRow(generalTable, "IP address", p.IpAddress);
			AddParameterRow(generalTable, "Netmask", p.Netmask);
			AddParameterRow(generalTable, "Default router", p.DefaultRouter);
			AddParameterRow(generalTable, "Name server", p.NameServer);
			AddParameterRow(generalTable, "Primary WINS", p.PrimaryWins);
			AddParameterRow(generalTable, "Secondary WINS", p.SecondaryWins);
			AddParameterRow(generalTable, "Printer name", p.PrinterName);
			AddParameterRow(generalTable, "TCP port", p.TcpPort);
			AddParameterRow(generalTable, "Newline", p.NewlineNet);
			AddParameterRow(generalTable, "HP JetAdmin", p.HpJetAdmin);
			AddParameterRow(generalTable, "MAC address", p.MacAddressHex);

			AddParameterRow(snmpTable, "System name", p.SnmpSystemName);
			AddParameterRow(snmpTable, "System contact", p.SystemContact);
			AddParameterRow(snmpTable, "System location", p.SystemLocation);
			AddParameterRow(snmpTable, "Read community", p.SnmpReadCommunity);
			AddParameterRow(snmpTable, "Write community", p.SnmpWriteCommunity);
			AddParameterRow(snmpTable, "Authentication failure trap", p.SnmpAutFailureTrap);

			AddTrapRows(1, p.TrapEnable1, p.TrapAddress1, p.TrapPort1, p.TrapName1, p.TrapCommunity1);
			AddTrapRows(2, p.TrapEnable2, p.TrapAddress2, p.TrapPort2, p.TrapName2, p.TrapCommunity2);
			AddTrapRows(3, p.TrapEnable3, p.TrapAddress3, p.TrapPort3, p.TrapName3, p.TrapCommunity3);
			AddTrapRows(4, p.TrapEnable4, p.TrapAddress4, p.TrapPort4, p.TrapName4, p.TrapCommunity4);

			AddParameterRow(ddnsTable, "DDNS mode", p.DdnsMode);
			AddParameterRow(ddnsTable, "Alias", p.DdnsAlias);
			AddParameterRow(ddnsTable, "Zone", p.DdnsZone);
			AddParameterRow(ddnsTable, "TSIG key name", p.DdnsTsigkeyname);
			AddParameterRow(ddnsTable, "TSIG key", p.DdnsTsigkey);
			AddParameterRow(ddnsTable, "Registered", p.DdnsRegistered);
			AddParameterRow(ddnsTable, "Time server", p.TimeServer);

			if (snmpTable.RowCount == 0)
				RemoveTab(snmpTab);
			if (trapsTable.RowCount == 0)
				RemoveTab(trapsTab);
			if (ddnsTable.RowCount == 0)
				RemoveTab(ddnsTab);
		}

		private void AddTrapRows(int n, IParameter enable, IParameter address, IParameter port, IParameter name, IParameter community)
		{
			AddParameterRow(trapsTable, string.Format("Trap {0}", n), enable);
			AddParameterRow(trapsTable, string.Format("Trap {0} address", n), address);
			AddParameterRow(trapsTable, string.Format("Trap {0} port", n), port);
			AddParameterRow(trapsTable, string.Format("Trap {0} name", n), name);
			AddParameterRow(trapsTable, string.Format("Trap {0} community", n), community);
		}
	}
}
