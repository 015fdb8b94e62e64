/*
 * Provides the serial communications settings entry: a single Tool leads through Execute to Show,
 * which builds a SerialcommSubsystemDlg with the device and Text and passes it to the device's
 * OnShowForm.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;
namespace Quabedor.Fingerprint.Core.UserInterface
{
	//--======================
	//     SerialcommSubsystem
	//--======================

	public class SerialcommSubsystem   : ISubsystem {

		IDevice _device = null;
		Icons	_icons  = null;
		public SerialcommSubsystem(IDevice device)
		{
			_device = device;	
			_icons  = new Icons("Serial");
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

			get { return "serialcommSubsystem";	}
		}


		public string Description
		{ 
			get { return "Serial communications configuration"; }
		}

		public string Text
		{ 
			get {	return "Serial Communications";	}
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
			// Execute is read once here; each read of it creates a new delegate bound to Show.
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
			// Created on every read, so changes to the returned object don't carry over to later
			// reads.
			get 
			{
				string[] headers = { "Description" };
				return new ItemHeaders (headers);
			}
		}

		public string GetValue(string header)
		{
			// Any header but Description, null included, yields an empty string.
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
			// Casting to FpDevice throws for any other device; the dialog is disposed as soon as
			// OnShowForm returns.
			SerialcommSubsystemDlg dlg = new SerialcommSubsystemDlg(_device,Text);
			((FpDevice)_device).OnShowForm(sender,new ShowFormEventArgs(dlg) );
			dlg.Dispose();
		}

	}
}
