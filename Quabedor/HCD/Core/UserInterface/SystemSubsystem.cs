/*
 * Presents a connection-type node in the user interface for one device and registers that device
 * with the shared HCDCoreInfo instance. The constructor stores the device and its Id, takes the
 * connection-type icon set and calls addHcdDevice. Only when that call returns true does it hand
 * the icon set to HCDCoreInfo. The remaining members return fixed or localized values.
 */
using Quabedor.Shared;

using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Device;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.UserInterface
{
	public class SystemSubsystem : List
	{
		private IDevice _device = null;
        private Icons _icons = null;
        private string _id = null;
        /// <summary>
        /// Field initializers run before the constructor body, so the singleton is fetched before
        /// addHcdDevice is called.
        /// </summary>
        private HCDCoreInfo hcdInfo = HCDCoreInfo.Instance();

        public SystemSubsystem(IDevice device)
            : base("connectionType", "Connection Type", "Connection Type")
        {
            bool hcdInfoAdded = false;
            _device = device;
            _icons = IconStore.ConnectionTypeIcons;
            _id = _device.Id;
            // The device must be an HcdDevice, otherwise this cast throws InvalidCastException.
            hcdInfoAdded = hcdInfo.addHcdDevice(_device.Id, (Quabedor.HCD.Core.Device.HcdDevice)_device);
            if (hcdInfoAdded)
            {
                hcdInfo.Icons = _icons;
            }

        }

        public override Icons Icons
        {
            get { return _icons; }
        }

        public string Name
        {
            get { return "connectionType"; }
        }

        public string Description
        {
            get { return AppCfg.Globals.GetString("APACWizard_Label_ConnType"); }
        }

        public string Text
        {
            get { return AppCfg.Globals.GetString("APACWizard_Label_ConnType"); }
        }

        public int HelpID
        {
            get { return 0; }
        }

        public string HelpFile
        {
            get { return null; }
        }


        /// <summary>
        /// Builds a new array with a single Tool on each call, wired to Execute, which wraps Show.
        /// </summary>
        public IUiElement[] GetUiElements()
        {
            return new IUiElement[] { new Tool(Name, "connectionType", Description, Execute) };
        }

        public bool Enabled
        {
            get { return true; }
        }

        public UiElementExecute Execute
        {
            get { return new UiElementExecute(Show); }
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

        /// <summary>
        /// Returns the Id captured at construction, not a fresh read of the device's Id.
        /// </summary>
        public string GetId()
        {
            return _id;
        }


       
	}
}
