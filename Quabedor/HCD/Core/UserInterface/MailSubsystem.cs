/*
 * Presents e-mail configuration as a pluggable subsystem with a fixed internal name, description,
 * display text and an icon set. The host can list it through GetUiElements, which yields a single
 * Tool wired to the Execute delegate, so running that tool calls Show. For list views, ItemHeaders
 * names the columns and GetValue supplies each cell by header name. The device passed to the
 * constructor is kept for the instance's lifetime.
 */
using Quabedor.Communication;
using Quabedor.HCD.Core;
using Quabedor.Shared;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace Quabedor.HCD.Core.UserInterface
{
    public class MailSubsystem : ISubsystem
    {
        private IDevice _device;
        private Icons _icons;
		
		public MailSubsystem (IDevice device)
		{
			_device = device;
            _icons = new Icons("Mail");
		}

        #region ISubsystem Members

        public Icons Icons
        {
            get { return _icons; }
        }

        public string Name
        {
            get { return "mailSubsystem"; }
        }

        public string Description
        {
            get { return "E-mail configuration";}
        }

        #endregion

        #region IUiElement Members

        public string Text
        {
            get { return "E-Mail"; }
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
            // A new array and Tool are built on every call; the tool reuses Name and Description,
            // so changing either also changes the tool.
            return new IUiElement[] {new Tool(Name, "Open", Description, Execute)};
        }

        public bool Enabled
        {
            get { return true; }
        }

        public UiElementExecute Execute
        {
            // Every read creates a new delegate instance, but each one invokes Show on this
            // object.
            get { return new UiElementExecute(Show); }
        }

        public ItemHeaders ItemHeaders
        {
            // These header strings must match the case labels in GetValue, or their cells come
            // back empty.
            get { return new ItemHeaders(new string[] {"Description"});}
        }

        public string GetValue(string header)
        {
            switch (header)
            {
                case "Description":
                    return Description;
                // Unknown headers yield an empty string rather than null.
                default:
                    return "";
            }
        }

        public void Show(object sender)
        {
        }

        #endregion
    }
}
