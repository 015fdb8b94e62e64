using Quabedor.Shared;
using Quabedor.PrireVex.Core.Device;


namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Encapsulates dialog with all alert parameters.
	/// </summary>
	public class AlertsSubsystem : ISubsystem
	{
		private IDevice _device;
		private Icons _icons;

		/// <summary>
		/// Opens the alerts dialog as a single tool entry.
		/// </summary>
		public AlertsSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("Alert");
		}

		#region ISystemConfiguration Members
		public Icons Icons
		{
			get{return _icons;}
		}
		#endregion

		#region ISubsystem Members

		public string Name
		{
			get {return "alertsSubsystem";}
		}

		public string Description
		{
			get {return "Alerts configuration";}
		}

		public string Text
		{
			get {return "Alerts";}
		}

		public int HelpID{get {return 0;}}

		public string HelpFile{get {return null;}}

		/// <summary>
		/// One "Open" tool whose delegate shows the dialog.
		/// </summary>
		public IUiElement[] GetUiElements()
		{
			return new IUiElement[]{
				new Quabedor.Fingerprint.Core.Tool(Name, "Open", Description, Execute)
			};
		}
		#endregion

		#region IUiElement Members

		public bool Enabled
		{
			get {return true;}
		}

		public UiElementExecute Execute
		{
			get {return new UiElementExecute(Show);}
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders( new string[] {"Description"});}
		}

		/// <summary>
		/// Only the "Description" header has a value; any other header gives an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
			}
			return "";
		}
		#endregion

		/// <summary>
		/// Show and manage the alerts dialog.
		/// </summary>
		public void Show(object sender)
		{
			AlertsSubsystemDlg alertsSubsystemDlg = new AlertsSubsystemDlg(_device, Text);
			((DALDEBEXDevice)_device).OnShowForm(sender, new ShowFormEventArgs(alertsSubsystemDlg));
			alertsSubsystemDlg.Dispose();
		}
	}
}
