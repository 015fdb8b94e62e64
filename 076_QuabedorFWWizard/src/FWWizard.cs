/*
 * Exposes the firmware update wizard as a UI element. Show stores the target device and node id in
 * the static Globals fields and then opens MainForm, so those values are set before the form runs.
 * The other members return fixed text, an icon and a single grid column with its cell value.
 */
using Quabedor.Shared;

namespace Quabedor.FWWizard
{
    public class FWWizard : IUiElement
    {
        public FWWizard() { }

        public void Show(object sender, IFWWizard device, string nodeid)
        {
            Globals.gobjDevice = device;
            Globals.gnodeId = nodeid;
            MainForm.Show(sender);
        }

        public Icons Icons
        {
            get
            {
                return new Icons("FirmwareWiz");
            }
        }

        public string Text => "Update your printer firmware";

        public string Description => "Update your printer firmware";

        public string Name => "Firmware Update Wizard";

        public UiElementExecute Execute => null;

        public bool Enabled => true;

        public IUiElement[] GetUiElements()
        {
            return null;
        }

        public ItemHeaders ItemHeaders
        {
            get
            {
                ItemHeaders objData = new ItemHeaders(new string[] {
                    AppCfg.Globals.GetString("APWizard_Grid_Description")
                });
                return objData;
            }
        }

        public string GetValue(string header)
        {
            // The localized header built by ItemHeaders is checked first so that its column shows
            // Description. A literal "Description" header also matches, and a null or any other
            // header returns an empty string.
            if (header != null && header == AppCfg.Globals.GetString("APWizard_Grid_Description"))
                return Description;
            switch (header)
            {
                case "Description":
                    return Description;
                default:
                    return "";
            }
        }
    }
}
