using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Device;

namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// Wireless 802.11 page of an HCD device: the general settings, the security settings with
	/// the CA certificate choice (CACertificateDlg), and the IPv4/IPv6 addressing. A tab whose
	/// settings the device does not have is removed.
	/// </summary>
	public class WlanSubsystemDlg : SubsystemDlgBase
	{
		private TabPage tabPageSecurity = new TabPage();
		private Button btnCACertificate = new Button();

		public WlanSubsystemDlg(IDevice device, string title)
			: base(device, title)
		{
			this.Name = "WlanSubsystemDlg";
			tabPageSecurity.UseVisualStyleBackColor = true;
			tabControl1.TabPages.Insert(1, tabPageSecurity);
			btnCACertificate.Size = new Size(200, 23);
			btnCACertificate.Click += new EventHandler(btnCACertificate_Click);
		}

		private void btnCACertificate_Click(object sender, EventArgs e)
		{
			// CACertificateDlg writes its choice straight into UserConfig.
			CACertificateDlg dialog = new CACertificateDlg(_device);
			dialog.ShowDialog(this);
			dialog.Dispose();
		}

		protected override void RelateControlAndParameters()
		{
			Configset c = ((HcdDevice)_device).UserConfig;
			tabPage1.Text = Globals.GetString("ConfigPageName_ListLabel_Wireless");
			tabPageSecurity.Text = Globals.GetString("WSWizard_Label_Security");
			tabPage2.Text = Globals.GetString("PageEthernet_Group_IPv4") + " / " + Globals.GetString("PageEthernet_Group_IPv6");
			tabPage1.Controls.Clear();
			tabPageSecurity.Controls.Clear();
			tabPage2.Controls.Clear();

			int row = 0;
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.NetworkNameSSID, "txtSSID", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.NetworkType, "cmbNetworkType", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.Band, "cmbBand", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.Channel, "cmbChannel", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.Roaming, "cmbRoaming", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.PowerMode, "cmbPowerMode", false);
			row = ParameterRows.Add(_relations, c, tabPage1, row, ParamType.HiddenSSID, "cmbHiddenSSID", false);
			if (row == 0)
				RemoveTab(tabPage1);

			row = 0;
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.SecurityType, "cmbSecurityType", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.Association, "cmbAssociation", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.PreSharedKey, "txtPreSharedKey", true);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.NetworkKeyIndex, "cmbNetworkKeyIndex", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.NetworkKey1, "txtNetworkKey1", true);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.NetworkKey2, "txtNetworkKey2", true);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.NetworkKey3, "txtNetworkKey3", true);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.NetworkKey4, "txtNetworkKey4", true);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.UserNameWireless, "txtUserName", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.UserPasswordWireless, "txtPassword", true);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.AnonymousName, "txtAnonymousName", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.InnerAuthentication, "cmbInnerAuthentication", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.ServerCommonName1, "txtServerCommonName1", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.ServerCommonName2, "txtServerCommonName2", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.ValidateCertificate, "cmbValidateCertificate", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.FastRoaming, "cmbFastRoaming", false);
			row = ParameterRows.Add(_relations, c, tabPageSecurity, row, ParamType.MixedMode, "cmbMixedMode", false);
			// PrinterSettings adds the CA certificate entries whenever the wireless addressing is
			// present, so the button shows with them.
			if (c.Parameters[ParamType.CACertificateAction] != null)
			{
				btnCACertificate.Text = Globals.GetString("Wireless_MsgBody_SelectCACertificate");
				btnCACertificate.Location = new Point(182, 10 + row * 26);
				tabPageSecurity.Controls.Add(btnCACertificate);
				row++;
			}
			if (row == 0)
				RemoveTab(tabPageSecurity);

			row = 0;
			row = ParameterRows.Add(_relations, c, tabPage2, row, ParamType.IPAssignmentMethodWirelessIPv4, "cmbIPv4IPAssignmentMethod", false);
			row = ParameterRows.Add(_relations, c, tabPage2, row, ParamType.IPAddressWirelessIPv4, "txtIPv4IPAddress", false);
			row = ParameterRows.Add(_relations, c, tabPage2, row, ParamType.SubnetMaskWireless, "txtSubnetMask", false);
			row = ParameterRows.Add(_relations, c, tabPage2, row, ParamType.DefaultRouterWireless, "txtDefaultRouter", false);
			row = ParameterRows.Add(_relations, c, tabPage2, row, ParamType.IPAssignmentMethodWirelessIPv6, "cmbIPv6IPAssignmentMethod", false);
			row = ParameterRows.Add(_relations, c, tabPage2, row, ParamType.IPAddressWirelessIPv6, "txtIPv6IPAddress", false);
			if (row == 0)
				RemoveTab(tabPage2);
		}
	}
}
