using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.DALDEBEX.Core.Device;

namespace Quabedor.DALDEBEX.Core.UserInterface
{
	/// <summary>
	/// One configuration page of a DALDEBEXDevice in the main window: an "Open" tool that shows
	/// its dialog through the device's ShowForm event.
	/// </summary>
	public abstract class SubsystemBase : ISubsystem
	{
		protected IDevice _device;
		Icons _icons;

		protected SubsystemBase(IDevice device, string iconName)
		{
			_device = device;
			_icons = new Icons(iconName);
		}

		protected abstract Form CreateDialog();

		public Icons Icons
		{
			get { return _icons; }
		}

		public abstract string Name { get; }
		public abstract string Description { get; }
		public abstract string Text { get; }

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Quabedor.Fingerprint.Core.Tool(Name, "Open", Description, Execute) };
		}

		public bool Enabled
		{
			get { return true; }
		}

		public UiElementExecute Execute
		{
			get { return new UiElementExecute(Show); }
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		public string GetValue(string header)
		{
			return header == "Description" ? Description : "";
		}

		public void Show(object sender)
		{
			Form dlg = CreateDialog();
			((DALDEBEXDevice)_device).OnShowForm(sender, new ShowFormEventArgs(dlg));
			dlg.Dispose();
		}
	}

	public class MediaSubsystem : SubsystemBase
	{
		public MediaSubsystem(IDevice device) : base(device, "Media") { }
		public override string Name { get { return "mediaSubsystem"; } }
		public override string Description { get { return "Media configuration"; } }
		public override string Text { get { return "Media"; } }
		protected override Form CreateDialog() { return new MediaSubsystemDlg(_device, Text); }
	}

	public class SerialcommSubsystem : SubsystemBase
	{
		public SerialcommSubsystem(IDevice device) : base(device, "Serial") { }
		public override string Name { get { return "serialcommSubsystem"; } }
		public override string Description { get { return "Serial communications configuration"; } }
		public override string Text { get { return "Serial Communications"; } }
		protected override Form CreateDialog() { return new SerialcommSubsystemDlg(_device, Text); }
	}

	public class AlertsSubsystem : SubsystemBase
	{
		public AlertsSubsystem(IDevice device) : base(device, "Alert") { }
		public override string Name { get { return "alertsSubsystem"; } }
		public override string Description { get { return "Alerts configuration"; } }
		public override string Text { get { return "Alerts"; } }
		protected override Form CreateDialog() { return new AlertsSubsystemDlg(_device, Text); }
	}

	public class WlanSubsystem : SubsystemBase
	{
		public WlanSubsystem(IDevice device) : base(device, "Network") { }
		public override string Name { get { return "wlanSubsystem"; } }
		public override string Description { get { return "Wireless network configuration"; } }
		public override string Text { get { return "Wireless Network"; } }
		protected override Form CreateDialog() { return new WlanSubsystemDlg(_device, Text); }
	}
}
