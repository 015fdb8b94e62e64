/*
 * Exposes RFID module configuration as a subsystem with one "Open" tool. GetUiElements builds that
 * Tool around Execute, and Execute's delegate calls Show. Show creates an RfidSubsystemDlg for the
 * stored device, hands it to FpDevice.OnShowForm, and disposes it afterward. Name, Text and
 * Description are fixed strings, and the Icons set comes from "RFID", built per object.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Description of RfidSubsystem.
	/// </summary>
	public class RfidSubsystem : ISubsystem
	{
	    #region Attributes
        IDevice _device;
        Icons _icons;
	    #endregion

	    #region Construction
	    public RfidSubsystem(IDevice device)
	    {
			_device = device;
    		_icons = new Icons("RFID");
	    }
	    #endregion

	    #region Properties
	    public Icons Icons
	    {
	    	get {return _icons;}
	    }
	    #endregion


		#region ISubsystem Members
		public string Name
		{
			get {return "RFIDSubsystem";}
		}

		public string Description
		{
			get {return "RFID configuration";}
		}

		public string Text
		{
			get {return "RFID Module";}
		}

		public int HelpID
		{
			get {return 0;}
		}

		public string HelpFile
		{
			get {return null;}
		}

		#endregion

		#region IUiElement Members

		/// <summary>
		/// Returns a one-element array: a Tool built from Name, the text "Open", Description and
		/// the Execute delegate.
		/// </summary>
		public IUiElement[] GetUiElements()
		{
			IUiElement[] userInterfaceElements = new IUiElement[1];
			userInterfaceElements[0] = new Tool(this.Name, "Open", Description, this.Execute);
			return userInterfaceElements;
		}

		public bool Enabled
		{
			get {return true;}
		}

		public UiElementExecute Execute
		{
			get {return new UiElementExecute(Show);}
		}

		public  ItemHeaders ItemHeaders
		{
			get 
			{
				return new ItemHeaders(new string[]{"Description"});
			}
			set {}
		}


		/// <summary>
		/// Only "Description" maps to a value; every other header returns an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch(header)
			{
				case "Description" :	return Description;
				default : return "";
			}
		}

		#endregion

		public void Show(object sender)
		{
			// A new dialog is created for each call. The FpDevice cast on the next line throws if
			// the device is not an FpDevice.
			RfidSubsystemDlg dlg = new RfidSubsystemDlg(_device, this.Text);
			((FpDevice)_device).OnShowForm(sender, new ShowFormEventArgs(dlg));
			dlg.Dispose();
		}
	}
}
