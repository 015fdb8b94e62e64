using System;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Device;

namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// Ethernet page of an HCD device: the IPv4 settings on the first tab, the IPv6 settings on
	/// the second. A tab whose settings the device does not have is removed.
	/// </summary>
	public class LanSubsystemDlg1 : SubsystemDlgBase
	{
		public LanSubsystemDlg1(IDevice device, string title)
			: base(device, title)
		{
			this.Name = "LanSubsystemDlg1";
		}

		protected override void RelateControlAndParameters()
		{
			Configset c = ((HcdDevice)_device).UserConfig;
			tabPage1.Text = Globals.GetString("PageEthernet_Group_IPv4");
			tabPage2.Text = Globals.GetString("PageEthernet_Group_IPv6");
			tabPage1.Controls.Clear();
			tabPage2.Controls.Clear();

			// The assignment method combo boxes keep the names SubsystemDlgBase.LoadDataToControls
			// treats as 1-based method lists.
			int row = 0;
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.IPAssignmentMethodEthernetIPv4, "cmbIPv4IPAssignmentMethod", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.IPAddressEthernetIPv4, "txtIPv4IPAddress", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.SubnetMaskEthernet, "txtSubnetMask", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.DefaultRouterEthernet, "txtDefaultRouter", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.DHCPResponseEthernet, "cmbDHCPResponse", false);
			if (row == 0)
				RemoveTab(tabPage1);

			row = 0;
			row = ParameterRows.Add(_relations, c, tabPage2, row, ParamType.IPAssignmentMethodEthernetIPv6, "cmbIPv6IPAssignmentMethod", false);
			row = ParameterRows.Add(_relations, c, tabPage2, row, ParamType.IPAddressEthernetIPv6, "txtIPv6IPAddress", false);
			if (row == 0)
				RemoveTab(tabPage2);
		}
	}
}
