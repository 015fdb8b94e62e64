/*
 * Exposes serial communications configuration as a subsystem with a single "Open" tool.
 * GetUiElements wraps Execute in that Tool, and Execute's delegate points to Show. Show creates a
 * SerialcommSubsystemDlg for the stored device, passes it to FpDevice.OnShowForm, then disposes
 * it. Name, Text and Description are fixed strings, and this object builds its own Icons set from
 * "Serial".
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Description of SerialcommSubsystem.
	/// </summary>
	public class SerialcommSubsystem : ISubsystem
	{
	    #region Attributes
        IDevice _device;
        Icons _icons;
	    #endregion

	    #region Construction
	    public SerialcommSubsystem(IDevice device)
	    {
			_device = device;
    		_icons = new Icons("Serial");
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
			get {return "serialcommSubsystem";}
		}

		public string Description
		{
			get {return "Serial communications configuration";}
		}

		public string Text
		{
			get {return "Serial Communications";}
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
		/// Always returns exactly one Tool, whose action is the Show method reached through
		/// Execute.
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

		public ItemHeaders ItemHeaders
		{
			get 
			{
				return new ItemHeaders(new string[]{"Description"});
			}
		}


		/// <summary>
		/// The "Description" header returns Description; any other header, null included, returns
		/// an empty string.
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
			// Each call makes a fresh dialog, disposed once OnShowForm returns. The following cast
			// requires the device to be an FpDevice.
			SerialcommSubsystemDlg dlg = new SerialcommSubsystemDlg(_device, this.Text);
			((FpDevice)_device).OnShowForm(sender, new ShowFormEventArgs(dlg));
			dlg.Dispose();
		}
	}
}
