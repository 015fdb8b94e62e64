/*
 * Provides the RFID settings menu entry: one Tool that runs Show, which builds an RfidSubsystemDlg
 * for the device, hands it to the FpDevice's OnShowForm and disposes it on return.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	//--==============
	//  RfidSubsystem
	//--==============

	public class RfidSubsystem   : ISubsystem 
	{

		IDevice _device = null;
		Icons	_icons = null;

		public RfidSubsystem(IDevice device)
		{
			_device = device;	
			_icons  = new Icons("Rfid");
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
			get { return "RFIDSubsystem";	}
		}

		public string Description
		{
			get { return "RFID configuration"; }
		}

		public string Text
		{
			get {	return "RFID Module";	}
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
			// The Tool gets a delegate wrapping the one Execute returns, so invoking it calls
			// Show.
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
			// Assigned values are dropped; the getter always returns a new one-column header set.
			set 
			{
			}
			
		}

		public string GetValue(string header)
		{
			// Headers other than Description, null included, give an empty string.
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
			// The device must be an FpDevice, and OnShowForm must be done with the dialog before
			// it returns, because the dialog is disposed next.
			RfidSubsystemDlg dlg = new RfidSubsystemDlg(_device,Text);
			((FpDevice)_device).OnShowForm(sender,new ShowFormEventArgs(dlg) );
			dlg.Dispose();
		}
	}

}
