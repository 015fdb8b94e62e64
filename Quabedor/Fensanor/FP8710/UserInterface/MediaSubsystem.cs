/*
 * Presents media configuration as a subsystem entry whose single tool opens a media dialog for the
 * device given at construction. GetUiElements wraps Execute in a tool, Execute binds Show, and
 * Show builds the dialog, passes it to the device's form-showing event and then disposes it.
 * GetValue and ItemHeaders supply the single Description column used for list display.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.UserInterface;

namespace Quabedor.Fensanor.FP8710.UserInterface
{
    public class MediaSubsystem : ISubsystem, IUiElement
    {
        #region Fields (2)

        /// <summary>
        /// This device is passed to the dialog and is cast to FpDevice when the dialog is shown.
        /// </summary>
        private IDevice _device;
        private Icons _icons;

        #endregion Fields

        #region Constructors (1)

        public MediaSubsystem(IDevice device)
        {
            _device = device;
            _icons = new Icons("Media");
        }

        #endregion Constructors

        #region Properties (9)

        public Icons Icons
        {
            get
            {
                return _icons;
            }
        }

        public string Name
        {
            get
            {
                return "mediaSubsystem";
            }
        }

        public string Description
        {
            get
            {
                return "Media configuration";
            }
        }

        public string Text
        {
            get
            {
                return "Media";
            }
        }

        public int HelpID
        {
            get
            {
                return 0;
            }
        }

        public string HelpFile
        {
            get
            {
                return null;
            }
        }

        public IUiElement[] GetUiElements()
        {
            // Each call builds a new tool, and the tool is bound to a new Execute delegate.
            return new IUiElement[] { new Fingerprint.Core.Tool(this.Name, "Open", this.Description, this.Execute) };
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
                // Returns a new delegate bound to Show on every access.
                return new UiElementExecute(this.Show);
            }
        }

        public ItemHeaders ItemHeaders
        {
            get
            {
                return new ItemHeaders(new string[] { "Description" });
            }
        }

        #endregion Properties

        #region Methods (2)

        // Public Methods (2) 

        public string GetValue(string header)
        {
            switch (header)
            {
                case "Description":
                    return this.Description;
            }

            // Any header other than "Description", including null, yields an empty string.
            return "";
        }

        public void Show(object sender)
        {
            // The device must be an FpDevice, or the cast below throws InvalidCastException. The
            // dialog is disposed as soon as OnShowForm returns, so whatever shows it must be
            // finished with it by then.
            MediaSubsystemDlg dlg = new MediaSubsystemDlg(_device, this.Text);
            ((Fingerprint.Core.Device.FpDevice)_device).OnShowForm(sender, new ShowFormEventArgs(dlg));
            dlg.Dispose();
        }

        #endregion Methods
    }

}
