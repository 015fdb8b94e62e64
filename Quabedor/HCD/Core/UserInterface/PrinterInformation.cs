/*
 * Two menu groups, one for printer information and one for printer configuration, each wrap a
 * device and expose the same data to the UI. Each constructor stores the device and its id, picks
 * its group's icon set from IconStore, and registers the device with the shared HCDCoreInfo
 * singleton. Only when that registration returns true are the singleton's icons replaced by the
 * group's set. GetUiElements hands out one Tool whose action is the Execute delegate, which points
 * at an empty Show, and GetValue answers only the Description header.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

using Quabedor.HCD.Core.Device;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.UserInterface
{
	public class PrinterInformation : List
	{
		private IDevice _device;
        private Icons _icons;
        private string _id;

        /// <summary>
        /// Field initializers run before the constructor body, so the singleton is already fetched
        /// when the constructor registers the device.
        /// </summary>
        HCDCoreInfo hcdInfo = HCDCoreInfo.Instance();

		public PrinterInformation(IDevice device) :base("information", "Information", "Printer Information")
		{
            bool successCheck = false;
			_device = device;

            _icons = IconStore.InformationIcons;

            _id = _device.Id;
            // The cast throws InvalidCastException when the device is not an HcdDevice, so only
            // HcdDevice instances can back this group; the icons are pushed to the singleton only
            // when addHcdDevice reports true.
            successCheck = hcdInfo.addHcdDevice(_device.Id, (HcdDevice)_device);
            if (successCheck)
            {
                hcdInfo.Icons = _icons;
            }
		}

        public override Icons Icons
        {
            get
            {
                return _icons;
            }
        }
		public string Name
		{
			get{ return "information";}
		}
		public string Description
		{
			get{ return AppCfg.Globals.GetString("Wizard_Group_PrinterInfo");}
		}
		public string Text
		{
			get{ return AppCfg.Globals.GetString("MainUI_Text_Information");}
		}
		public int HelpID
		{
			get{ return 0;}
		}
		public string HelpFile
		{
			get{ return null; }
		}
		/// <summary>
		/// Returns exactly one Tool, named information, whose action is a new delegate bound to
		/// Show.
		/// </summary>
		public IUiElement[] GetUiElements()
		{
			IUiElement[] UiElements = new IUiElement[1];
            UiElements[0] = new Tool(this.Name, "information", this.Description, Execute);
			return UiElements;
		}

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

		public UiElementExecute Execute
		{
			get
			{
				return new UiElementExecute(Show);
			}
		}

        public ItemHeaders ItemHeaders
        {
            get
            {
                string[] ids = { "Description" };
                return new ItemHeaders(ids);
            }
        }

        /// <summary>
        /// Any header other than Description, null included, falls through the switch and yields an
        /// empty string instead of throwing.
        /// </summary>
        public string GetValue(string header)
        {
            switch (header)
            {
                case "Description": return Description;
            }
            return "";
        }

        public IDevice getDevice()
        {
            return _device;
        }

		/// <summary>
		/// Has no body, so running the Tool does nothing visible.
		/// </summary>
		public void Show( object sender )
		{
		}

        public IDevice getIDevice()
        {
            return _device;
        }

        public string GetId()
        {
            return _id;
        }
	}

    /// <summary>
    /// Mirrors PrinterInformation for the configuration group; here Description and Text read the
    /// same localized key.
    /// </summary>
    public class SettingSubsystem : List
    {
        private IDevice _device;
        private Icons _icons;
        private string _id;

        

        HCDCoreInfo hcdInfo = HCDCoreInfo.Instance();

        public SettingSubsystem(IDevice device)
            : base("settings", "Configuration", "Printer Configuration")
        {
            bool successCheck = false;
            _device = device;

            _icons = IconStore.ConfigurationIcons;

            _id = _device.Id;
            // Building both groups for one device calls addHcdDevice twice with the same id;
            // whether the second call returns true, and so whose icons the singleton keeps, is
            // decided inside HCDCoreInfo.
            successCheck = hcdInfo.addHcdDevice(_device.Id, (HcdDevice)_device);
            if (successCheck)
            {
                hcdInfo.Icons = _icons;
            }
        }

        public override Icons Icons
        {
            get
            {
                return _icons;
            }
        }
        public string Name
        {
            get { return "settings"; }
        }
        public string Description
        {
            get { return AppCfg.Globals.GetString("MainUI_Text_Configuration"); }
        }
        public string Text
        {
            get { return AppCfg.Globals.GetString("MainUI_Text_Configuration"); }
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
            IUiElement[] UiElements = new IUiElement[1];
            UiElements[0] = new Tool(this.Name, "settings", this.Description, Execute);
            return UiElements;
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public UiElementExecute Execute
        {
            get
            {
                return new UiElementExecute(Show);
            }
        }

        public ItemHeaders ItemHeaders
        {
            get
            {
                string[] ids = { "Description" };
                return new ItemHeaders(ids);
            }
        }

        public string GetValue(string header)
        {
            switch (header)
            {
                case "Description": return Description;
            }
            return "";
        }

        public void Show(object sender)
        {
        }

        public IDevice getIDevice()
        {
            return _device;
        }

        public string GetId()
        {
            return _id;
        }
	}
}
