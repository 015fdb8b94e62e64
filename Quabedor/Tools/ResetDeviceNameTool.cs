/*
 * A tool bound to one Device that, when invoked, asks that device to reset its name through
 * Device.ResetName. Its Text always comes from the localized MainPage_Menu_ResetName string rather
 * than from the text passed to the constructor. Its name and description are returned as given.
 */
using System.Windows.Forms;

namespace Quabedor.Tools
{
    public class ResetDeviceNameTool : Tool
    {
        private Device _device;
        private string _name = "";
        private string _text = "";
        private string _description = "";
        private bool _enabled = true;

        public ResetDeviceNameTool(string name, string text, string description, Device device)
        {
            this._name = name;
            this._text = text;
            this._description = description;
            this._device = device;
        }

        public void Invoke()
        {
            // Acts on the device captured at construction, so acting on another device needs a new
            // tool.
            this._device.ResetName();
        }

        public override string Description
        {
            get
            {
                return this._description;
            }
        }

        public override bool Enabled
        {
            get
            {
                return this._enabled;
            }
        }

        public override Shared.Icons Icons
        {
            get
            {
                return base.Icons;
            }
        }

        public override string Name
        {
            get
            {
                return this._name;
            }
        }

        public override string Text
        {
            get
            {
                return Shared.AppCfg.Globals.GetString("MainPage_Menu_ResetName");
            }
        }
    }
}
