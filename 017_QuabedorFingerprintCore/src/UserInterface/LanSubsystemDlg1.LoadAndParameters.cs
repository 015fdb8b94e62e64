/*
 * Pairs each edit control on the dialog with one parameter of the device's user configuration, and
 * shows or hides tabs by platform name when the dialog loads. A read-only summary of link state,
 * speed and addressing is rebuilt from those parameters after the pairs are set up. It is rebuilt
 * again whenever the first tab is selected, when the device reports a change in whether Apply is
 * possible, and after Apply runs. Check boxes keep their Tag in step with their checked state as
 * "ON" or "OFF".
 */
namespace Quabedor.Fingerprint.Core.UserInterface
{
	using System;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinEditors;
	using Quabedor;
	using Quabedor.IPAddressControl;

	using Quabedor.Shared;
	using Quabedor.Fingerprint.Core.Device;

	public partial class LanSubsystemDlg1 : SubsystemDlgBase
	{
		private void LanSubsystemDlg1_Load(object sender, System.EventArgs e)
		{
			Quabedor.Fingerprint.Core.Configuration.Configset uconfig = _device.UserConfig;

			// The two platform checks are independent, exact string comparisons; any other
			// platform name leaves both tabs as the designer set them.
			if(_device.DeviceInfo.GetPlatform().Equals("Fensanor"))
			{
				TabControl.Tabs["ddns"].Visible = true;
				TabControl.Tabs["options"].Visible = false;
			}

			if(_device.DeviceInfo.GetPlatform().Equals("Delta"))
			{
				TabControl.Tabs["ddns"].Visible = false;
				TabControl.Tabs["options"].Visible = true;
			}
		}

		protected override void RelateControlAndParameters()
		{
			Quabedor.Fingerprint.Core.Configuration.Configset uconfig = _device.UserConfig;

			// Each call pairs one control with the configuration parameter it edits; the field
			// names differ in places (TsigKey vs Tsigkey, AuthenticationFalureTrap vs
			// AutFailureTrap) and must be kept as written.
			_relations.Add(this.IPSelect, uconfig.Parameters.IpSelection);
			_relations.Add(this.IpAddress, uconfig.Parameters.IpAddress);
			_relations.Add(this.Netmask, uconfig.Parameters.Netmask);
			_relations.Add(this.DefaultRouter, uconfig.Parameters.DefaultRouter);
			_relations.Add(this.NameServer, uconfig.Parameters.NameServer);
			_relations.Add(this.PrimaryWins, uconfig.Parameters.PrimaryWins);
			_relations.Add(this.SecondaryWins, uconfig.Parameters.SecondaryWins);
			_relations.Add(this.TcpPort, uconfig.Parameters.TcpPort);
            _relations.Add(this.cmbNewline, uconfig.Parameters.NewlineNet);

			_relations.Add(this.cmbDdnsMode, uconfig.Parameters.DdnsMode);
			_relations.Add(this.DdnsAlias, uconfig.Parameters.DdnsAlias);
			_relations.Add(this.DdnsZone, uconfig.Parameters.DdnsZone);
			_relations.Add(this.DdnsTsigKey, uconfig.Parameters.DdnsTsigkey);
			_relations.Add(this.DdnsTsigKeyName, uconfig.Parameters.DdnsTsigkeyname);
			_relations.Add(this.TimeServer, uconfig.Parameters.TimeServer);

			_relations.Add(this.SnmpReadCommunity, uconfig.Parameters.SnmpReadCommunity);
			_relations.Add(this.SnmpWriteCommunity, uconfig.Parameters.SnmpWriteCommunity);
			_relations.Add(this.SnmpSystemName, uconfig.Parameters.SnmpSystemName);
			_relations.Add(this.SnmpAuthenticationFalureTrap, uconfig.Parameters.SnmpAutFailureTrap);

			_relations.Add(this.TrapAddress1, uconfig.Parameters.TrapAddress1);
			_relations.Add(this.TrapAddress2, uconfig.Parameters.TrapAddress2);
			_relations.Add(this.TrapAddress3, uconfig.Parameters.TrapAddress3);
			_relations.Add(this.TrapAddress4, uconfig.Parameters.TrapAddress4);

			_relations.Add(this.TrapCommunity1, uconfig.Parameters.TrapCommunity1);
			_relations.Add(this.TrapCommunity2, uconfig.Parameters.TrapCommunity2);
			_relations.Add(this.TrapCommunity3, uconfig.Parameters.TrapCommunity3);
			_relations.Add(this.TrapCommunity4, uconfig.Parameters.TrapCommunity4);

			_relations.Add(this.TrapEnable1, uconfig.Parameters.TrapEnable1);
			_relations.Add(this.TrapEnable2, uconfig.Parameters.TrapEnable2);
			_relations.Add(this.TrapEnable3, uconfig.Parameters.TrapEnable3);
			_relations.Add(this.TrapEnable4, uconfig.Parameters.TrapEnable4);

			_relations.Add(this.TrapName1, uconfig.Parameters.TrapName1);
			_relations.Add(this.TrapName2, uconfig.Parameters.TrapName2);
			_relations.Add(this.TrapName3, uconfig.Parameters.TrapName3);
			_relations.Add(this.TrapName4, uconfig.Parameters.TrapName4);

			_relations.Add(this.TrapPort1, uconfig.Parameters.TrapPort1);
			_relations.Add(this.TrapPort2, uconfig.Parameters.TrapPort2);
			_relations.Add(this.TrapPort3, uconfig.Parameters.TrapPort3);
			_relations.Add(this.TrapPort4, uconfig.Parameters.TrapPort4);					

			_relations.Add(this.PrinterName, uconfig.Parameters.PrinterName);
			_relations.Add(this.SystemLocation, uconfig.Parameters.SystemLocation);
			_relations.Add(this.SystemContact, uconfig.Parameters.SystemContact);
			_relations.Add(chkHpJetAdmin, uconfig.Parameters.HpJetAdmin);
			_relations.Add(chkSetupKey, uconfig.Parameters.SetupKey);

			// Runs last, so the summary labels show parameter values as soon as the pairs exist.
			UpdateGeneralInfo();			
		}
		
		private void IPSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The group box is enabled only when the first IPSelect entry is chosen; any other
			// index, including -1 for no selection, disables it.
			this.ultraGroupBox3.Enabled = (this.IPSelect.SelectedIndex == 0);
		}

		private void TabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// Tab index 0 holds the summary labels, so they are reread every time that tab comes
			// into view and show values edited on other tabs.
			if(e.Tab.Index == 0)
				UpdateGeneralInfo();
		}

		private void UpdateGeneralInfo()
		{
			Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters = _device.UserConfig.Parameters;

			// Over a serial connection the Speed parameter is not consulted, and the link always
			// shows as disconnected at 0 Mbps.
			if(_device.ConnectionInfo.CommType == CommType.Serial)
			{							
				lblConnected.Text = "Disconnected";
				lblSpeed.Text	  = string.Format("{0} Mbps", 0);
			} else {							
				// Any positive speed counts as a live link: Speed 100 gives "Connected" and "100
				// Mbps", while Speed 0 gives "Disconnected" and "0 Mbps".
				lblConnected.Text = (parameters.Speed.Value > 0) ? "Connected" : "Disconnected";
				lblSpeed.Text     = string.Format("{0} Mbps", parameters.Speed.ToString());
			}

			lblDefaultRouter.Text = parameters.DefaultRouter.ToString();
			lblDNSName.Text       = parameters.PrinterName.ToString();
			lblIPAddress.Text     = parameters.IpAddress.ToString();
			lblIPSelection.Text   = parameters.IpSelection.ToString();
			lblNetmask.Text       = parameters.Netmask.ToString();
		}
		
		private void _device_CanAcceptChanged() 
		{
			// The button state follows the device's own answer each time it signals a change.
			this.AcceptButton.Enabled = _device.CanAccept();
		}

		private void _device_CanApplyChanged() 
		{
			// Besides enabling Apply, this refreshes the summary, since a change in apply state
			// follows parameter edits.
			this.ApplyButton.Enabled = _device.CanApply();
			UpdateGeneralInfo();
		}

		private void chk_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shared by the check box handlers; the cast throws if the sender is not an
			// UltraCheckEditor.
			UltraCheckEditor chk = (UltraCheckEditor)sender;
			chk.Tag = chk.Checked ? "ON" : "OFF";
		}

		protected override void ApplyButton_Click(object sender, System.EventArgs e)
		{
			// The base class handles the apply first, so the refresh that follows reads the
			// parameters as they stand after it.
			base.ApplyButton_Click(sender, e);
			UpdateGeneralInfo();
		}
	}
}
