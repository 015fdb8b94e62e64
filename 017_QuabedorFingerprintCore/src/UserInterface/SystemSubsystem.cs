/*
 * Provides the system settings entry, built like the other settings subsystems: its Tool runs
 * Show, which creates a SystemSubsystemDlg with the device and Text and hands it to the FpDevice
 * for display.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Configuration;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	//--=============
	//     System
	//--=============

	public class SystemSubsystem   : ISubsystem 
	{
		
		IDevice _device = null;
		Icons	_icons = null;
		

		public SystemSubsystem(IDevice device)
		{
			_device = device;	
			_icons  = new Icons("Properties");
		}

		//
		//--==== Properties: ===----------------------------------
		//

		public Icons Icons
		{
			get	{ return _icons;	}
		}

		public string Name
		{
			get { return "systemSubsystem";	}
		}

		public string Description
		{ 
			get { return "System configuration"; }
		}

		public string Text
		{ 
			get {	return "System";	}
		}

		public  int HelpID
		{ 
			get {return 0;}
		}

		public string HelpFile
		{ 
			get {return null;}
		}

		public IUiElement[] GetUiElements()
		{
			IUiElement[] elements = new IUiElement[1];
			// The delegate taken from Execute is wrapped once here, so the Tool always ends up
			// calling Show on this instance.
			elements[0] = new Tool(Name,
				"Open",
				Description,
				new UiElementExecute(this.Execute));
			return elements;
		}

		public bool Enabled
		{
			get { return true; }
		
		}
		public UiElementExecute Execute
		{
			get { return new UiElementExecute(this.Show); }
		}

		public ItemHeaders ItemHeaders
		{
			get 
			{
				string[] headers = { "Description" };
				return new ItemHeaders (headers);
			}
		}

		public string GetValue(string header)
		{
			// Only Description maps to a value; other headers, null included, return an empty
			// string.
			switch(header)
			{
			case "Description":
				return Description ;
			}
			return "";
		}
		//
		//--==== Methods: ==--------------------------------------
		//

		public void Show(object sender)
		{
			// OnShowForm has to finish with the dialog before returning, because it is disposed
			// straight after; a device that isn't an FpDevice makes the cast throw.
			SystemSubsystemDlg dlg = new SystemSubsystemDlg(_device,Text);
			((FpDevice)_device).OnShowForm(sender,new ShowFormEventArgs(dlg) );
			dlg.Dispose();
		}
	}

}
