/*
 * Menu entries that each hold a device and offer it through the same IUiElement properties;
 * running one calls Show, which either asks for an HTML file name and requests a report, or builds
 * a dialog, hands it to the device's OnShowForm and then disposes it. Each entry's GetUiElements
 * returns one Tool that shares the entry's Name, Description and Execute under the label "Open",
 * so both start the same action. The wireless wizard entry copies its icons and strings from a
 * WirelessWizard it creates once in its constructor. ListBase and ListItemBase only store an icon
 * set and return it from Icons.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Discovery;
using Quabedor.Shared;

namespace Quabedor.TALRETOR.IPL1000.Shared
{
	/// <summary>
	/// UI class for generating HTML report files
	/// </summary>
	public class subReport : ITool
	{
		/// <summary>
		/// Device that receives the Report call; set once by the constructor and never replaced.
		/// </summary>
		private IIPLDevice _device;
		private Icons _icons = new Icons("Report");
		private string _description = "Report";
		private string _name = "Report";
		private string _text = "Report";

		public subReport(IIPLDevice device)
		{
			_device = device;
		}

		/// <summary>
		/// The sender is cast to IWin32Window to own the save dialog, so a sender that is not a
		/// window owner throws InvalidCastException before any dialog appears.
		/// </summary>
		public void Show(object sender)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			// Starts empty, and stays empty when the user cancels, because the assignment below
			// runs only on OK.
			string htmlFilename = "";
			// Two filter entries, HTML first, so "*.html" is the filter selected when the dialog
			// opens.
			dlg.Filter = "HTML files (*.html)|*.html|All files (*.*)|*.*";
			if (dlg.ShowDialog((IWin32Window) sender) == System.Windows.Forms.DialogResult.OK)
			{
				htmlFilename = dlg.FileName;
			}
			dlg.Dispose();
			// Runs whatever the dialog returned, so a cancelled dialog still calls Report, with
			// the empty name.
			_device.Report(htmlFilename);
	
		}

		#region IUiElement members
		public Icons Icons
		{
			get { return _icons; }
		}

		public string Description
		{
			get { return _description; }
		}

		/// <summary>
		/// Hands out Show as the UiElementExecute delegate, which is how menus and the Tool built
		/// in GetUiElements reach this entry's action.
		/// </summary>
		public UiElementExecute Execute
		{
			get { return Show; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		/// <summary>
		/// A new ItemHeaders with the single column "Description" is built on every read; GetValue
		/// below answers only that column.
		/// </summary>
		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		/// <summary>
		/// Only the exact, case-sensitive header "Description" gives a value; any other header,
		/// including null, gives an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}

		/// <summary>
		/// The single child Tool reuses this entry's Execute delegate, so opening the child runs
		/// the same Show.
		/// </summary>
		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}

		#endregion

	}

	/// <summary>
	/// UI class for generating Diff HTML report files
	/// </summary>
	public class subReportDiff : ITool
	{
		private IIPLDevice _device;
		private Icons _icons = new Icons("DiffReport");
		private string _description = "DiffReport";
		private string _name = "DiffReport";
		private string _text = "DiffReport";

		public subReportDiff(IIPLDevice device)
		{
			_device = device;
		}

		/// <summary>
		/// Unlike subReport, no file dialog is shown and the sender is ignored; all the work is
		/// left to the device's DiffReport.
		/// </summary>
		public void Show(object sender)
		{
			_device.DiffReport();
	
		}

		#region IUiElement members
		public Icons Icons
		{
			get { return _icons; }
		}

		public string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return Show; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}

		#endregion

	}
	
	/// <summary>
	/// Provides a dialog interface to manage Serial comm configurations.
	/// </summary>
	public class subSerCommIPL : ISubsystem
	{
		private IIPLDevice _device;
		private Icons _icons = new Icons("Serial");
		private string _description = "Serial comm. configuration";
		private string _name = "serialcommSubsystem";
		private string _text = "Serial Comm";

		public subSerCommIPL(IIPLDevice device)
		{
			_device = device;
		}

		/// <summary>
		/// The dialog gets the device and this entry's Text; it is shown through the device's
		/// OnShowForm, with the device as sender.
		/// </summary>
		public void Show(object sender)
		{
			UserInterface.SerCommIPLDlg dlg = new UserInterface.SerCommIPLDlg(_device, Text);

			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));

			// The dialog is disposed as soon as OnShowForm returns, so whatever shows it must be
			// finished with it by then; each Show builds a new dialog.
			dlg.Dispose();
		}

		#region IUiElement members
		public Icons Icons
		{
			get { return _icons; }
		}

		public string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return Show; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}

		#endregion
	}

	/// <summary>
	/// Provides a dialog interface to manage RFID configurations.
	/// </summary>
	public class subRFID : ISubsystem
	{
		private IIPLDevice _device;
		private Icons _icons = new Icons("RFID");
		private string _description = "RFID configuration";
		private string _name = "RFIDSubsystem";
		private string _text = "RFID Module";

		public subRFID(IIPLDevice device)
		{
			_device = device;
		}

		/// <summary>
		/// Same pattern as the serial entry: build a new RFIDDlg, pass it to OnShowForm, dispose it
		/// once the call returns.
		/// </summary>
		public void Show(object sender)
		{
			UserInterface.RFIDDlg dlg = new UserInterface.RFIDDlg(_device, Text);

			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));

			dlg.Dispose();
		}

		#region IUiElement members
		public Icons Icons
		{
			get { return _icons; }
		}

		public string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return Show; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}

		#endregion
	}
	
	
	/// <summary>
	/// Provides a dialog interface to manage system configurations.
	/// </summary>
	public class subSystem : ISubsystem
	{
		private IIPLDevice _device;
		private Icons _icons = new Icons("Properties");
		private string _description = "System configuration";
		private string _name = "systemSubsystem";
		private string _text = "System";

		public subSystem(IIPLDevice device)
		{
			_device = device;
		}

		/// <summary>
		/// Same pattern for the system settings dialog, which receives the device and the text
		/// "System".
		/// </summary>
		public void Show(object sender)
		{
			UserInterface.SystemDlg dlg = new UserInterface.SystemDlg(_device, Text);

			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));

			dlg.Dispose();
		}

		#region IUiElement members
		public Icons Icons
		{
			get { return _icons; }
		}

		public string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return Show; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}

		#endregion
	}
	
	/// <summary>
	/// UI class for opening the test print dialog
	/// </summary>
	public class subTestPrint : ITool
	{
		private IIPLDevice _device;
		private Icons _icons = new Icons("TestPrint");
		private string _description = "TestPrint";
		private string _name = "TestPrint";
		private string _text = "TestPrint";

		public subTestPrint(IIPLDevice device)
		{
			_device = device;
		}

		/// <summary>
		/// Same pattern for the test print dialog; the sender argument is not used.
		/// </summary>
		public void Show(object sender)
		{
			UserInterface.TestPrintDlg dlg = new UserInterface.TestPrintDlg(_device, Text);

			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));

			dlg.Dispose();
		}

		#region IUiElement members
		public Icons Icons
		{
			get { return _icons; }
		}

		public string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return Show; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}

		#endregion
	}

	/// <summary>
	/// UI class for the wireless Wizard
	/// </summary>
	public class subWWizard : ITool
	{
		/// <summary>
		/// Stored as INetworkWizard, but Show casts it to IIPLDevice, so the object passed in must
		/// implement both interfaces.
		/// </summary>
		private INetworkWizard _device;
		private Icons _icons;
		private string _description ;
		private string _name ;
		private string _text ;

		/// <summary>
		/// Created once per entry and kept, so its form is requested afresh from the same wizard on
		/// every Show.
		/// </summary>
		private Quabedor.WirelessWizard.WirelessWizard _wwizard = null;

		/// <summary>
		/// The icons and the three strings are copied from the wizard here, once; later changes to
		/// the wizard's values do not reach this entry.
		/// </summary>
		public subWWizard(INetworkWizard device)
		{
			_device = device;
			_wwizard = new Quabedor.WirelessWizard.WirelessWizard(device);

			_icons = _wwizard.Icons;
			_description = _wwizard.Description;
			_name = _wwizard.Name;
			_text = _wwizard.Text;
		}

		public void Show(object sender)
		{
			// The form comes from the wizard rather than from a new dialog, and it is disposed
			// after each Show, so a later Show relies on GetForm returning a form that has not
			// been disposed.
			Form dlg = _wwizard.GetForm();

			((IIPLDevice)_device).OnShowForm(this, new ShowFormEventArgs(dlg));

			dlg.Dispose();
		}


		#region IUiElement members
		public Icons Icons
		{
			get { return _icons; }
		}

		public string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return Show; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}

		#endregion
	}


	/// <summary>
	/// Base class for lists with their own icons
	/// </summary>
	public class ListBase : List
	{
		/// <summary>
		/// Icon set supplied by whoever creates the list; it is stored as given, so a null passed
		/// in is what Icons returns.
		/// </summary>
		private Icons _icons;

		/// <summary>
		/// Forwards name, text and description to List and only adds the icon set.
		/// </summary>
		public ListBase(string name, string text, string description, Icons icons)
			: base(name, text, description)
		{
			_icons = icons;
		}

		/// <summary>
		/// Same as the constructor above, also forwarding the child elements to List.
		/// </summary>
		public ListBase(string name, string text, string description, IUiElement[] elements, Icons icons)
			: base(name, text, description, elements)
		{
			_icons = icons;
		}

		/// <summary>
		/// Overrides the icons from List with the set given to the constructor.
		/// </summary>
		public override Icons Icons
		{
			get { return _icons; }
		}

	}

	/// <summary>
	/// Base class for list items with their own icons
	/// </summary>
	public class ListItemBase : ListItem
	{
		/// <summary>
		/// Icon set supplied at construction and returned unchanged by Icons.
		/// </summary>
		private Icons _icons;

		/// <summary>
		/// Constructor
		/// </summary>
		public ListItemBase(string name, string text, string description, Icons icons)
			: base(name, text, description)
		{
			_icons = icons;
		}

		/// <summary>
		/// Constructor with additional elements
		/// </summary>
		public ListItemBase(string name, string text, string description, IUiElement[] elements, Icons icons)
			: base(name, text, description, elements)
		{
			_icons = icons;
		}

		/// <summary>
		/// Overrides the icons from ListItem so each item shows the set it was built with.
		/// </summary>
		public override Icons Icons
		{
			get { return _icons; }
		}

	}

}
