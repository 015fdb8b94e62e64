/*
 * Exposes Avalanche remote-management configuration as a subsystem entry that can be listed and
 * launched. Execute and the single Open tool from GetUiElements both call Show, which creates the
 * Avalanche dialog for the device, asks the device to display it, then disposes it.
 */
using System.Windows.Forms;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class AvalancheSubsystem :  ISubsystem, IUiElement
	{
		IDevice _device;
		Icons _icons;

		public AvalancheSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("Avalanche");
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
			get { return "avalancheSubsystem"; }
		}

		public string Description
		{
			get { return "Avalanche configuration"; }
		}

		public string Text
		{
			get { return "Avalanche"; }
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
			// Read-only here and rebuilt on every read with the single Description column.
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		/// <summary>
		/// Any header other than Description, including null, returns an empty string.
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
			// The device must be an FpDevice, since OnShowForm is reached through that cast.
			AvalancheSubsystemDlg d = new AvalancheSubsystemDlg(_device, Text);
			((Device.FpDevice)_device).OnShowForm(sender, new ShowFormEventArgs(d));
			d.Dispose();
		}
	}
}
