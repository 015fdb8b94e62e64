/*
 * Provides the wireless network settings entry: GetUiElements returns a single Tool whose delegate
 * runs Show through Execute, and Show opens a WlanSubsystemDlg for the device via its OnShowForm
 * handler.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Configuration;
namespace Quabedor.Fingerprint.Core.UserInterface
{
	//--============
	//   WlanSubsystem
	//--============

	public class WlanSubsystem   : ISubsystem 
	{

		/// <summary>
		/// The device the dialog is created for.
		/// </summary>
		IDevice _device = null;
		Icons	_icons  = null;

		public WlanSubsystem(IDevice device)
		{
			_device = device;	
			_icons  = new Icons("Wireless");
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

			get { return "wlanSubsystem";	}
		}


		public string Description
		{ 
			get { return "Wireless network configuration"; }
		}

		public string Text
		{ 
			get {	return "Wireless Network";	}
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
				// A new header set with one Description column is built on each read.
				string[] headers = { "Description" };
				return new ItemHeaders (headers);
			}
		}

		public string GetValue(string header)
		{
			// Every header except Description, null included, gets an empty string.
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
			// Needs an FpDevice, since the cast throws otherwise; the dialog is disposed once
			// OnShowForm returns, so it must not be used after that.
			WlanSubsystemDlg dlg = new WlanSubsystemDlg(_device,Text);
			((FpDevice)_device).OnShowForm(sender,new ShowFormEventArgs(dlg) );
			dlg.Dispose();
		}

	}

}
