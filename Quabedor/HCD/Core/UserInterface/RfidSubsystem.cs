/*
 * Describes the RFID entry for a configuration page list. It holds a fixed identifier, a localized
 * description and label, and an icon set, and builds one Tool from these whose Execute delegate
 * points at Show.
 */
using System.ComponentModel;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.UserInterface
{
	public class RfidSubsystem :
		ISubsystem
	{
		private IDevice _device;
		private Icons _icons;
	
		public RfidSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("RFID");
		}

		#region ISubsystem Members

		public Icons Icons
		{
			get { return _icons; }
		}

		public string Name
		{
			get { return "RFIDSubsystem"; }
		}

		public string Description
		{
			get { return Globals.GetString("ConfigPageDesc_List_RFID"); }
		}

		public string Text
		{
			get { return Globals.GetString("ConfigPageName_ListLabel_RFID"); }
		}

		public int HelpID
		{
			get { return 0; }
		}

		public string HelpFile
		{
			get { return null; }
		}

		public IUiElement[] GetUiElements()
		{
			// Because Execute is a property, each call to GetUiElements builds a new array, a new
			// Tool and a new delegate.
			return new IUiElement[1]{new Tool(Name, "Open", Description, Execute)};
		}

		public bool Enabled
		{
			get { return true; }
		}

		#endregion

		#region IUiElement Members

		public UiElementExecute Execute
		{
			get{return new UiElementExecute(Show);}
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[1]{"Description"}); }
			set{}
		}

		public string GetValue(string header)
		{
			// Only the literal Description header maps to a value; null and any other header yield
			// an empty string.
			switch (header)
			{
				case "Description":
					{return Description;}
			}
			return "";
		}

		#endregion

		public void Show(object sender)
		{}

	}
}
