using Quabedor.Fingerprint.Core.UserInterface;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Alerts configuration
	/// </summary>
	public class AlertsSubsystem : ISubsystem 
	{ 
		private IDevice _device;
		private Icons _icons;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="device"></param>

		public AlertsSubsystem(IDevice device) 
		{
			_device = device;
			// The icon set is looked up by the key "Alert".
			_icons = new Icons("Alert");
		}
		/// <summary>
		/// icons of subsystem
		/// </summary>
		public Icons Icons 
		{
			get { return _icons; }
		}
		/// <summary>
		/// name of subsystem
		/// </summary>
		public string Name 
		{ 
			// Name is also the tool name passed to Tool in GetUiElements, so changing it changes
			// the element's identity.
			get { return "alertsSubsystem"; } 
		}
		/// <summary>
		/// description of subsystem
		/// </summary>
		public string Description 
		{ 
			get { return "Alerts configuration"; } 
		}
		/// <summary>
		/// text attribute
		/// </summary>
		public string Text 
		{ 
			get { return "Alerts"; } 
		}
		/// <summary>
		/// help id of subsystem
		/// </summary>
		public int HelpID 
		{ 
			get { return 0; } 
		}
		/// <summary>
		/// help file
		/// </summary>
		public string HelpFile 
		{ 
			get { return null; }
		}
		/// <summary>
		/// get the ui elements
		/// </summary>
		/// <returns></returns>
		public IUiElement[] GetUiElements() 
		{
			IUiElement[] el = new IUiElement[1];
			// A single "Open" tool runs Show through the Execute delegate.
			el[0] = new Tool(Name, "Open", Description, Execute);
			return el;
		}
		public bool Enabled { get { return true; } }
		/// <summary>
		/// executes the event
		/// </summary>
		public UiElementExecute Execute 
		{ 
			get { return new UiElementExecute(Show); } 
		}
		/// <summary>
		/// itemheader attribute
		/// </summary>
		public ItemHeaders ItemHeaders 
		{ 
			get 
			{ 
				return new ItemHeaders(new string[]{"Description"});
			} 
			// The setter ignores assigned values; the headers are always the single "Description"
			// column.
			set	{} 
		}
		/// <summary>
		/// get value
		/// </summary>
		/// <param name="header"></param>
		/// <returns></returns>
		public string GetValue(string header) 
		{
			// Any header other than "Description" yields an empty string, never null.
			switch (header)  // Returns the value for the given header. 
			{		
				case "Description":  
					return Description;
			}
			return "";
		}
		/// <summary>
		/// show method of Alerts configuration dialog
		/// </summary>
		/// <param name="sender"></param>
		public void Show(object sender) 
		{
			// The dialog is shown through the device's OnShowForm event so the host decides how to
			// present it; it is disposed once that call returns.
			AlertsSubsystemDlg form = new AlertsSubsystemDlg(_device, Text);
			((FpDevice)_device).OnShowForm(sender, new ShowFormEventArgs(form));

			// Disposed here because the form is created per call and not kept.
			form.Dispose();
		}

	}


	/// <summary>
	/// Avalanche configuration
	/// </summary>
	public class AvalancheSubsystem : ISubsystem
	{
		private IDevice _device;
		private Icons _icons;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="device"></param>
		public AvalancheSubsystem(IDevice device)
		{
			_device = device;
			// The icon set is looked up by the key "Avalanche".
			_icons = new Icons("Avalanche");
		}
		/// <summary>
		/// icons of subsystem
		/// </summary>
		public Icons Icons
		{
			get { return _icons; }
		}

		/// <summary>
		/// name of subsystem
		/// </summary>

		public string Name
		{
			get { return "avalancheSubsystem"; }
		}
		/// <summary>
		/// description of subsystem
		/// </summary>
		public string Description
		{
			get { return "Avalanche configuration"; }
		}
		/// <summary>
		/// text attribute
		/// </summary>
		public string Text
		{
			get { return "Avalanche"; }
		}
		/// <summary>
		/// help id of subsystem
		/// </summary>

		public int HelpID
		{
			get { return 0; }
		}
		/// <summary>
		/// help file
		/// </summary>

		public string HelpFile
		{
			get { return null; } 
		}
		/// <summary>
		/// get the ui elements
		/// </summary>
		/// <returns></returns>

		public IUiElement[] GetUiElements()
		{
			IUiElement[] el = new IUiElement[1];
			// A single "Open" tool runs Show through the Execute delegate.
			el[0] = new Tool(Name, "Open", Description, Execute);
			return el;
		}
		/// <summary>
		/// enabled attribute
		/// </summary>
			
		public bool Enabled { get { return true; } }
		/// <summary>
		/// executes the event
		/// </summary>

		public UiElementExecute Execute
		{
			get { return new UiElementExecute(Show); }

		}
		/// <summary>
		/// itemheader attribute
		/// </summary>
			
		public ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders(new string[] { "Description" });
			}
		}
		/// <summary>
		/// get value
		/// </summary>
		/// <param name="header"></param>
		/// <returns></returns>
		public string GetValue(string header)
		{
			// Any header other than "Description" yields an empty string, never null.
			switch (header)  // Returns the value for the given header. 
			{
				case "Description":
					return Description;
			}
			return "";
		}
		/// <summary>
		/// show method of Avalanche configuration dialog
		/// </summary>
		/// <param name="sender"></param>
		public void Show(object sender)
		{
			// The cast assumes the device passed to the constructor is an FpDevice; any other
			// IDevice throws InvalidCastException here.
			AvalancheSubsystemDlg form = new AvalancheSubsystemDlg(_device, Text);
			((FpDevice)_device).OnShowForm(sender, new ShowFormEventArgs(form));

			form.Dispose();
		}

	}

		/// <summary>
		/// Bluetooth configuration
		/// </summary>
	public class BluetoothSubsystem : ISubsystem 
	{ 
		private IDevice _device;
		private Icons _icons;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="device"></param>
		public BluetoothSubsystem(IDevice device) 
		{
			_device = device;
			// The icon set is looked up by the key "Bluetooth".
			_icons = new Icons("Bluetooth");
		}
		/// <summary>
		/// icons of subsystem
		/// </summary>
		public Icons Icons 
		{
			get { return _icons; }
		}
		/// <summary>
		/// name of subsystem
		/// </summary>
		public string Name 
		{ 
			get { return "bluetoothSubsystem"; } 
		}
		/// <summary>
		/// description of subsystem
		/// </summary>
		public string Description 
		{ 
			get { return "Bluetooth configuration"; } 
		}
		/// <summary>
		/// text attribute
		/// </summary>
		public string Text 
		{ 
			get { return "Bluetooth"; } 
		}
		/// <summary>
		/// help id
		/// </summary>
		public int HelpID 
		{ 
			get { return 0; } 
		}
		/// <summary>
		/// help file
		/// </summary>
		public string HelpFile 
		{ 
			get { return null; } 
		}
		/// <summary>
		/// gets the ui elements of subsystem
		/// </summary>
		/// <returns></returns>
		public IUiElement[] GetUiElements() 
		{
			IUiElement[] el = new IUiElement[1];
			// A single "Open" tool runs Show through the Execute delegate.
			el[0] = new Tool(Name, "Open", Description, Execute);
			return el;
		}
		/// <summary>
		/// enabled attribute
		/// </summary>
		public bool Enabled { get { return true; } }
		/// <summary>
		/// executes the event
		/// </summary>
		public UiElementExecute Execute 
		{ 
			get { return new UiElementExecute(Show); } 
		}
		/// <summary>
		/// itemheader attribute
		/// </summary>
		public ItemHeaders ItemHeaders 
		{ 
			get 
			{ 
				return new ItemHeaders(new string[]{"Description"});
			} 
		}
		/// <summary>
		/// get value
		/// </summary>
		/// <param name="header"></param>
		/// <returns></returns>
		public string GetValue(string header) 
		{
			// Any header other than "Description" yields an empty string, never null.
			switch (header)  // Returns the value for the given header. 
			{		
				case "Description":  
					return Description;
			}
			return "";
		}
		/// <summary>
		/// show method for the bluetooth configuration dialog
		/// </summary>
		/// <param name="sender"></param>
		public void Show(object sender) 
		{
			// The cast assumes the device passed to the constructor is an FpDevice; any other
			// IDevice throws InvalidCastException here.
			BluetoothSubsystemDlg form = new BluetoothSubsystemDlg(_device, Text);
			((FpDevice)_device).OnShowForm(sender, new ShowFormEventArgs(form));

			form.Dispose();
		}
	}
}
