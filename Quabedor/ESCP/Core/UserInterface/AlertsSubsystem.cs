/*
 * Offers alerts configuration as a subsystem entry whose only action opens a dialog. GetUiElements
 * wraps Execute in one Open tool, and Execute points at Show, which builds the dialog for the held
 * device, passes it to the device's OnShowForm and then disposes it.
 */
using Quabedor.Shared;

namespace Quabedor.ESCP.Core.UserInterface 
{
	public class AlertsSubsystem : ISubsystem, IUiElement
	{
		private IDevice	_device;
		private Icons	_icons;

		public AlertsSubsystem(IDevice device)
		{
			this._device = device;
			_icons		 = new Icons("Alert");
		}
		
		#region IUiElement Members
	
		public Icons Icons
		{
			get
			{
				return	_icons;
			}
		}

		#endregion

		#region ISubsystem Members

		public string Name
		{
			get
			{
				return "alertsSubsystem";
			}
		}

		public string Description
		{
			get
			{
				return "Alerts configuration";
			}
		}

		public string Text
		{
			get 
			{
				return "Alerts"; 
			}
		}

		public int HelpID
		{
			get
			{
				return 0;
			}
		}

		public string HelpFile
		{
			get
			{
				return null;
			}
		}
	
		#endregion

		#region IUiElement Members

		public IUiElement[] GetUiElements()
		{
			IUiElement[] res = new IUiElement[1];
			res[0] = new Quabedor.Fingerprint.Core.Tool(Name, "Open", Description, Execute);
			return res;
		}

		public bool Enabled
		{
			get
			{
				return true;
			}
		}
 
		public UiElementExecute Execute
		{
			get
			{
				return new UiElementExecute(Show);
			}
		}
		
		public ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders(new string[] { "Description" });
			}
            // The setter discards any value, and every read builds a new header list holding only
            // Description.
            set
            {
            }
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					// Any other header, null included, yields an empty string.
					return "";
			}
		}

		public void Show(object sender)
		{
			// The device must be an ESCPDevice or the cast throws. The form is disposed as soon as
			// OnShowForm returns, so it must be shown and closed within that call.
			AlertsSubsystemDlg frm = new AlertsSubsystemDlg(_device, Text);
			((ESCP.Core.Device.ESCPDevice)this._device).OnShowForm(sender, new Quabedor.Shared.ShowFormEventArgs(frm));
			frm.Dispose();
		}

		#endregion		
	}
}
