/*
 * Provides the wireless network entry in the user interface. Its single child tool is wired to
 * Execute, whose delegate runs Show; Show builds a WlanSubsystemDlg for the stored device and
 * passes it to that device's OnShowForm.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.UserInterface;

namespace Quabedor.Fensanor.FP8720.UserInterface
{
	public class WlanSubsystem : Quabedor.Shared.ISubsystem, Quabedor.Shared.IUiElement
  {
    #region private member declarations
    private IDevice _device;
    private Icons _icons;
    #endregion //private member declarations

    #region constructors
    public WlanSubsystem(IDevice device)
    {
      // The device is kept for Show, which gives it to the dialog and raises the form event on it.
      _device = device;
      _icons  = new Icons("Wireless");
    }

    #endregion //constructors

    #region public properties
    public Quabedor.Shared.Icons Icons
    {
      get { return _icons; }
    }

    public string Name
    {
      get { return "wlanSubsystem"; }
    }

    public string Description
    {
      get { return "Wireless network configuration"; }
    }

    public string Text
    {
			get { return "Wireless Network"; }
    }

    public int HelpID
    {
      get { return (int)0; } 
    }

    public string HelpFile
    {
      get { return null; }
    }
    #endregion //public properties

    #region public methods

		public IUiElement[] GetUiElements()
    {
      IUiElement[] retVal = new IUiElement[1];
      retVal[0] = new Quabedor.Fingerprint.Core.Tool(Name, "Open", Description, Execute);
      return retVal;
    }
    #endregion //public methods
    #region IUiElement Members

    public bool Enabled
    {
      get { return true; }
    }

    /// <summary>
    /// Every read creates a new delegate bound to Show.
    /// </summary>
    public Quabedor.Shared.UiElementExecute Execute
    {
      get { return new Quabedor.Shared.UiElementExecute(Show); }
    }

    public Quabedor.Shared.ItemHeaders ItemHeaders
    {
			get { return new ItemHeaders(new string[] { @"Description" }); }
    }

    /// <summary>
    /// Only Description, the single header listed in ItemHeaders, yields a value; any other header
    /// gives an empty string.
    /// </summary>
    public string GetValue(string header)
    {
      switch(header)
      {
        case @"Description":
          return this.Description;
        default:
          return "";
      }
    }

    public void Show(object sender)
    {
			// The device must be an FpDevice or the cast throws InvalidCastException. The dialog
			// is disposed as soon as OnShowForm returns, so all use of it has to end within that
			// call.
			WlanSubsystemDlg dlg = new WlanSubsystemDlg(_device, this.Text);
			((Quabedor.Fingerprint.Core.Device.FpDevice)_device).OnShowForm(sender, new Quabedor.Shared.ShowFormEventArgs(dlg));
			dlg.Dispose();
    }

    #endregion
  }
}
