/*
 * Launches the firmware update wizard and describes it to the host UI as an IUiElement. Show must
 * run first. It stores the device and node id in Globals, where the wizard pages read them, and
 * only then opens MainForm.
 */
using Quabedor.Shared;

namespace Quabedor.FWWizard
{
    public class FWWizard : IUiElement
    {
        public FWWizard() { }

        
        /// <summary>
        /// The globals are set before MainForm.Show so that pages such as FirmwareFile find
        /// Globals.gobjDevice filled when they run.
        /// </summary>
        public void Show(object sender, IFWWizard device, string nodeid)
        {
            Globals.gobjDevice = device;       
            Globals.gnodeId = nodeid;
            MainForm.Show(sender);
        }

        
        #region IUiElement Members

        public Icons Icons
        {
            get
            {
                return new Icons("FirmwareWiz");
            }
        }
        

        public string Text
        {
            get
            {
                return "Update your printer firmware"; 
            }
        }

 
        public string Description
        {
            get
            {
                return "Update your printer firmware";     
            }
        }

      
        public string Name
        {
            get
            {
                return "Firmware Update Wizard"; 
            }
        }

        /// <summary>
        /// Null means this element hands the host no execute delegate.
        /// </summary>
        public UiElementExecute Execute
        {
            get
            {
                return null;
            }
        }

 
        public bool Enabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region IUiElement Members

        /// <summary>
        /// Null means the element has no child elements.
        /// </summary>
        public IUiElement[] GetUiElements()
        {
            return null;
        }

        public ItemHeaders ItemHeaders
        {
            get
            {
                // We only want to show the task description in the status view frame.
                return new ItemHeaders(new string[] { "Description" });
            }
        }

        /// <summary>
        /// Only the "Description" header named in ItemHeaders maps to a value; any other header,
        /// null included, yields an empty string.
        /// </summary>
        public string GetValue(string header)
        {
            switch (header)
            {
                case "Description":
                    return Description;
            }

            return "";
        }

        #endregion

        #region IUiElement Members

  
        #endregion
    }
}
