using System.Text;

namespace Quabedor.Communication
{
    /// <summary>
    /// Summary description for USBInfo.
    /// </summary>
    public class USBInfo:IConnectionInfo
    {
        #region Property member variables
        private string _VidPid;
        private string _CPU;
        private string _windowsPrinterName;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs a USBInfo object from a Vendor ID / Product ID and a CPU.
        /// </summary>
        /// <param name="vidpid"></param>
        /// <param name="cpu"></param>
        public USBInfo(string vidpid, string cpu)
        {
            // The printer name is left null on this path.
            this._VidPid = vidpid;
            this._CPU    = cpu;
        }

        /// <summary>
        /// This is the USBInfo Constructor.  It stores the Windows Printer Name such that it
        /// can be converted to a GUID and look up in the system registry.
        /// </summary>
        /// <param name="windowsPrinterName"></param>
        public USBInfo(string windowsPrinterName)
        {
            // VidPid and CPU stay null on this path, and WindowsPrinterName has no setter, so only
            // this constructor can supply a name.
            this._windowsPrinterName = windowsPrinterName;
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets / Sets the Vendor ID & Product ID
        /// </summary>
        public string VidPid
        {
            get { return _VidPid; }
            set { _VidPid = value; }
        }

        /// <summary>
        /// Gets / Sets CPU
        /// </summary>
        public string CPU
        {
            get { return _CPU; }
            set { _CPU = value; }
        }

        /// <summary>
        /// Gets the Windows Printer Name
        /// </summary>
        public string WindowsPrinterName
        {
            get { return _windowsPrinterName; }
        }

        #endregion 

        #region Public Operational Functions
        /// <summary>
        /// returns a textual representation of this object
        /// </summary>
        /// <returns>Returns the object as a string</returns>
        public override string ToString()
        {
            StringBuilder outStr = new StringBuilder();
            // Written as "name:VidPid:value"; a null name or VidPid formats as empty text.
            outStr.Append( string.Format("{0}:VidPid:{1}\n", WindowsPrinterName, _VidPid ));
            outStr.Append( string.Format("CPU:{0}\n",_CPU ));
            return outStr.ToString();
        }
         #endregion

        #region Interface Methods
        
        /// <summary>
        /// Returns the type of communications supported by the object
        /// </summary>
        public CommType CommType
        {
            get{ return CommType.USB; }  // this implements a USB interface
        }
        #endregion
    }

}
