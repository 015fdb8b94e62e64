/*
 * Offers the serial communications page as a UI element whose single Open tool runs Show. Show
 * builds the serial dialog for the device, hands it to the device's OnShowForm, and disposes it
 * after that call returns.
 */
using System.Windows.Forms;

namespace Quabedor.ESCP.Core.UserInterface
{
    using Quabedor.Shared;
    using Quabedor.ESCP.Core.Device;

	public class SerialcommSubsystem : ISubsystem, IUiElement
	{
		private IDevice _device;
		private Icons _icons;

		public SerialcommSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("Serial");
		}

		public Icons Icons
		{
			get
			{
				return _icons;
			}
		}

		public string Name
		{
			get
			{
				return "serialcommSubsystem";
			}
		}
    
		public string Description
		{
			get
			{
				return "Serial communications configuration";
			}
		}

		public string Text
		{
			get
			{
				return "Serial Communications";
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

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] {new Quabedor.Fingerprint.Core.Tool(Name, "Open", Description, Execute)};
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
				return new UiElementExecute(this.Show);
			}
		}

		/// <summary>
		/// Each read creates a new ItemHeaders, so changes made to the returned object are not
		/// kept.
		/// </summary>
		public ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders(new string[] {"Description"});
			}
		}

		/// <summary>
		/// The "Description" header maps to Description; any other header maps to an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return this.Description;
				default:
					return "";
			}
		}

		/// <summary>
		/// Casts the stored device to ESCPDevice, so the constructor must have been given one.
		/// </summary>
		public void Show(object sender)
		{
            SerialcommSubsystemDlg dlg = new SerialcommSubsystemDlg(_device, Text);
			ShowFormEventArgs e = new ShowFormEventArgs(dlg);
			((ESCPDevice)_device).OnShowForm(sender, e);
			dlg.Dispose();
		}
	}
}
