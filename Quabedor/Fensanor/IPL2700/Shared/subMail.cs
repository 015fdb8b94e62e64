/*
 * Offers the e-mail settings as one subsystem entry with a fixed name, text, description and
 * icons. GetUiElements returns a single "Open" tool wired to Execute, whose delegate calls Show,
 * and GetValue fills the lone "Description" column listed by ItemHeaders. Show creates a MailDlg
 * for the stored device, titled with Text, passes it to the device's OnShowForm and disposes it
 * afterwards. Nothing is assigned after the constructor runs.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL2700.UserInterface;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Mail Subsystem
    /// </summary>
	//---------------------------------------------------------------------------
    public class subMail : ISubsystem
    {
        /// <summary>
        /// The device that every MailDlg is created for and whose OnShowForm shows it. Only the
        /// constructor assigns it, and it does not check for null.
        /// </summary>
        private IIPLDevice _device;

        // Icons
        private Icons _icons = new Icons("Mail");

        // Name of the Mail Subsystem
        private string _description = "E-mail configuration";
        /// <summary>
        /// Used as the first argument of the Tool in GetUiElements, separate from the display text.
        /// </summary>
        private string _name = "mailSubsystem";
        /// <summary>
        /// Display text that Show also hands to MailDlg as its title.
        /// </summary>
        private string _text = "E-Mail";

		//---------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
		//---------------------------------------------------------------------------
        public subMail(IIPLDevice device)
        {
            _device = device;
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Shows the Mail dialog
        /// </summary>
        /// <param name="sender"></param>
		//---------------------------------------------------------------------------
        public void Show(object sender)
        {
            // A fresh dialog is created per call, so no earlier opening leaves anything behind in
            // it.
            MailDlg dlg = new MailDlg(_device, Text);
            // The sender argument is the device, not this subsystem.
            _device.OnShowForm(_device, new ShowFormEventArgs(dlg));
            // The dialog is disposed right after, so it must not be touched once OnShowForm
            // returns.
            dlg.Dispose();
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Mail Subsystem icons
        /// </summary>
		//---------------------------------------------------------------------------
        public Icons Icons
        {
            get { return _icons; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Mail Description
        /// </summary>
		//---------------------------------------------------------------------------
        public string Description
        {
            get { return _description; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter that shows the Mail dialog
        /// </summary>
		//---------------------------------------------------------------------------
        public UiElementExecute Execute
        {
            // Every read creates a new delegate bound to Show, and because Show ignores its
            // sender, any argument is accepted.
            get { return new UiElementExecute(this.Show); }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the Mail Subsystem name
        /// </summary>
		//---------------------------------------------------------------------------
        public string Name
        {
            get { return _name; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Mail Subsystem Text
        /// </summary>
		//---------------------------------------------------------------------------			
        public string Text
        {
            get { return _text; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Mail Subsystem Enabled
        /// </summary>
		//---------------------------------------------------------------------------
        public bool Enabled
        {
            // Hard-wired to true, so this class never reports the subsystem as disabled.
            get { return true; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Mail Subsystem ItemHeaders
        /// </summary>
		//---------------------------------------------------------------------------
        public ItemHeaders ItemHeaders
        {
            // Every read returns a fresh ItemHeaders with the one header "Description", the only
            // header GetValue knows.
            get { return new ItemHeaders("Description"); }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Gets the Mail Description item header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		//---------------------------------------------------------------------------
        public string GetValue(string header)
        {
            // Comparison is ordinal and case-sensitive, so "DESCRIPTION" yields "". A null header
            // lands in default too, since a C# string switch matches no case for null.
            switch (header)
            {
                case "Description":
                    return Description;
                default:
                    return "";
            }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the IUiElements collection
        /// </summary>
        /// <returns>Array of IUiElement objects.</returns>
		//---------------------------------------------------------------------------
        public IUiElement[] GetUiElements()
        {
            // Exactly one element is ever returned.
            IUiElement[] elements = new IUiElement[1];

            // Execute is handed to the tool, so using the tool opens the dialog through Show.
            elements[0] = new Tool(Name, "Open", Description, Execute);

            return elements;
        }
    }
}
