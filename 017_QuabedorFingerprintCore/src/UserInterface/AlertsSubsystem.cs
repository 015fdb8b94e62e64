/*
 * Exposes alerts configuration as a subsystem entry that is both a list element and a launcher.
 * The host reads its fixed name, text and description, and can run either Execute or the single
 * Open tool from GetUiElements; both lead to Show, which builds the alerts dialog, has the device
 * display it, and disposes it afterwards.
 */
using System.Windows.Forms;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class AlertsSubsystem :  ISubsystem, IUiElement
	{
		IDevice _device;
		Icons _icons;

		public AlertsSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("Alert");
		}

		public Icons Icons 
		{ 
			get 
			{
				return _icons;
			}
		}

		#region ISubsystem Members

		public string Name
		{
			get { return "alertsSubsystem"; }
		}

		public string Description
		{
			get { return "Alerts configuration"; }
		}

		public string Text
		{
			get { return "Alerts"; }
		}

		public int HelpID
		{
			get { return 0; }
		}

		public string HelpFile
		{
			get { return null; }
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { 
				new Tool(Name, "Open", Description, new UiElementExecute(Show))
				   };			
		}

		#endregion

		#region IUiElement Members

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
			// Assignments are ignored, so the getter always returns a fresh one-column header set.
			set { }
		}

		/// <summary>
		/// Only the Description header has a value; any other header, including null, yields an
		/// empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch(header)
			{
				case "Description":
					return Description;
			}

			return "";
		}

		#endregion

		public void Show(object sender)
		{
			AlertsSubsystemDlg d = new AlertsSubsystemDlg(_device, Text);
			((Device.FpDevice)_device).OnShowForm(sender, new ShowFormEventArgs(d));
			// Disposal follows straight after OnShowForm returns; the device must be an FpDevice
			// or the cast above throws.
			d.Dispose();
		}
	}
}
