/*
 * Provides the media settings as one subsystem entry with a constant name, text, description and
 * icons. GetUiElements returns one "Open" tool carrying Execute, a delegate that calls Show, and
 * GetValue supplies the single "Description" column that ItemHeaders declares. Show constructs a
 * MediaDlg for the saved device, titled with Text, gives it to the device's OnShowForm and
 * disposes it when that returns. The constructor is the only place a field is written.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL2700.UserInterface;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Media Subsystem
    /// </summary>
	//---------------------------------------------------------------------------
    public class subMedia : ISubsystem
    {
        /// <summary>
        /// The device each MediaDlg is constructed for, whose OnShowForm presents it. The
        /// constructor sets it without a null check, and nothing changes it later.
        /// </summary>
        private IIPLDevice _device;

        // Icons
        private Icons _icons = new Icons("Media");

        // Name of the Media Subsystem
        private string _description = "Media configuration";
        /// <summary>
        /// Becomes the first argument of the Tool built in GetUiElements, distinct from _text.
        /// </summary>
        private string _name = "mediaSubsystem";
        /// <summary>
        /// Display text that Show passes to MediaDlg as the title.
        /// </summary>
        private string _text = "Media";

		//---------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
		//---------------------------------------------------------------------------
        public subMedia(IIPLDevice device)
        {
            _device = device;
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Shows the Media dialog.
        /// </summary>
        /// <param name="sender"></param>
		//---------------------------------------------------------------------------
        public void Show(object sender)
        {
            // Every call constructs its own dialog, so nothing from a previous opening remains in
            // it.
            MediaDlg dlg = new MediaDlg(_device, Text);
            // The device is passed as sender rather than this subsystem.
            _device.OnShowForm(_device, new ShowFormEventArgs(dlg));
            // Disposal comes immediately after, so the dialog is not usable once OnShowForm
            // returns.
            dlg.Dispose();
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Media Subsystem icons
        /// </summary>
		//---------------------------------------------------------------------------
        public Icons Icons
        {
            get { return _icons; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Media Description
        /// </summary>
		//---------------------------------------------------------------------------
        public string Description
        {
            get { return _description; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter that shows the Media dialog
        /// </summary>
		//---------------------------------------------------------------------------
        public UiElementExecute Execute
        {
            // A new delegate bound to Show is made on each read, and Show never reads its sender,
            // so any value may be passed.
            get { return new UiElementExecute(this.Show); }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the Media Subsystem name
        /// </summary>
		//---------------------------------------------------------------------------
        public string Name
        {
            get { return _name; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Media Subsystem Text
        /// </summary>
		//---------------------------------------------------------------------------
        public string Text
        {
            get { return _text; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Media Subsystem Enabled
        /// </summary>
		//---------------------------------------------------------------------------
        public bool Enabled
        {
            // Constant true, so nothing here turns the subsystem off.
            get { return true; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Media Subsystem ItemHeaders
        /// </summary>
		//---------------------------------------------------------------------------
        public ItemHeaders ItemHeaders
        {
            // Each read creates a new ItemHeaders whose only header, "Description", is also the
            // only one GetValue handles.
            get { return new ItemHeaders("Description"); }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Gets the Media Description item header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		//---------------------------------------------------------------------------
        public string GetValue(string header)
        {
            // Matching is ordinal and case-sensitive, so for example "Descr" returns "". A null
            // header goes to default as well, because a C# string switch matches no case on null.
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
            // The result always has length one.
            IUiElement[] elements = new IUiElement[1];

            // The tool receives Execute, so activating it opens the dialog via Show.
            elements[0] = new Tool(Name, "Open", Description, Execute);

            return elements;
        }
    }
}
