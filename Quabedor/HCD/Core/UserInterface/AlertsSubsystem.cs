/*
 * Describes the alerts entry for a configuration page list. It holds a fixed identifier, a
 * localized description and label fetched on every read, and an icon set. GetUiElements builds a
 * single Tool from these values, and that Tool runs Show through the Execute delegate. The
 * localized header that ItemHeaders offers is the same one GetValue checks first.
 */
using System.ComponentModel;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.UserInterface
{
	public class AlertsSubsystem :
		ISubsystem
	{
		private IDevice _device;
		private Icons _icons;
	
		public AlertsSubsystem(IDevice device)
		{
			_device = device;
			// The icon set is built once here, and the Icons property returns this same instance
			// on every read.
			_icons = new Icons("Alert");
		}

		#region ISubsystem Members

		public Icons Icons
		{
			get { return _icons; }
		}

		public string Name
		{
			get { return "alertsSubsystem"; }
		}

		public string Description
		{
			get { return Globals.GetString("ConfigPageDesc_List_Alerts"); }
		}

		public string Text
		{
			get { return Globals.GetString("ConfigPageName_ListLabel_Alerts"); }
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
			// Reading Execute here gives the Tool a new delegate bound to this instance's Show.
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
			get { return new ItemHeaders(new string[1]{Globals.GetString("APWizard_Grid_Description")}); }
			set{}
		}

		/// <summary>
		/// Only the "Description" header or its localized grid header yields a value; any other header, including null, gives an
		/// empty string.
		/// </summary>
		public string GetValue(string header)
		{
			if (header != null && header == Globals.GetString("APWizard_Grid_Description"))
				return Description;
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
