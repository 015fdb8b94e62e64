/*
 * Adds a single Media entry to the tool's user interface. It reports the entry's name, description
 * and text, and opens the media settings dialog for the device it was given. GetUiElements wraps
 * the entry in one Tool whose action is the Execute delegate. Execute points at Show, which builds
 * the dialog, hands it to the device's OnShowForm and disposes it afterwards. GetValue and
 * ItemHeaders together supply a single Description column for list views.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.UserInterface;


namespace Quabedor.Delta.FP1010.UserInterface
{
    public class MediaSubsystem : ISubsystem, IUiElement
    {
        private IDevice _device;
        private Icons _icons;

        public MediaSubsystem(IDevice device)
        {
            _device = device;
            // The icon set is created once per subsystem from the key Media and returned by the
            // Icons property.
            _icons = new Icons("Media");
        }

        public Icons Icons
        {
            get { return _icons; }
        }

        public string Name
        {
            get { return "mediaSubsystem"; }
        }

        public string Description
        {
            get { return "Media configuration"; }
        }


        public string Text
        {
            get { return "Media"; }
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
            IUiElement[] l_UiElements = new IUiElement[1];
            // The Tool receives Name, the caption Open, Description and the delegate from Execute.
            // Activating the tool therefore ends in Show.
            l_UiElements[0] = new Fingerprint.Core.Tool( Name, "Open", Description, Execute );
            return l_UiElements;
        }

        public bool Enabled
        {
            get { return true; }
        }

        public UiElementExecute Execute
        {
            // Builds a new delegate bound to Show on every read. Two reads give equal but separate
            // delegate objects.
            get { return new UiElementExecute(Show); }
        }

        public ItemHeaders ItemHeaders
        {
            get
            {
                string[] headers= new string[1];
                headers[0] = "Description";
                return new ItemHeaders(headers);
            }
        }
        /// <summary>
        /// This method gets the value of tool according to the input argument header.
        /// </summary>
        /// <param name="header">A string as a header, input "Description".</param>
        /// <returns>return the description of the tool if header is "Description".</returns>
        public string GetValue(string header)
        {
            // Only the Description header, the one listed by ItemHeaders, has a value. Any other
            // header, including one in a different case, gets an empty string rather than null.
            switch(header)
            {
                case "Description":
                    return Description;
                default:
                    return "";
            }
        }
        public void Show(object sender)
        {
            // The device is cast to FpDevice, so a device of any other type throws
            // InvalidCastException after the dialog has been created.
            MediaSubsystemDlg l_mediaSystemDlg = new MediaSubsystemDlg(_device, Text);
            ((FpDevice)_device).OnShowForm(sender, new ShowFormEventArgs(l_mediaSystemDlg));
            // The dialog is disposed as soon as OnShowForm returns. Nothing may use the dialog
            // after that call.
            l_mediaSystemDlg.Dispose();
        }

    }
}
