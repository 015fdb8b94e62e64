namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Interface for USB Port classes
    /// </summary>
    internal interface IUSBPort : IPort
    {
        #region Event
        /// <summary>
        /// Defines a Data Sent event
        /// </summary>
        event System.EventHandler DataSent;
        #endregion

        #region Properties
        /// <summary>
        /// Gets / Sets the Vendor ID and Product ID
        /// </summary>
        string VidPid { get; set; }

        /// <summary>
        /// Gets / Sets the CPU
        /// </summary>
        string CPU { get; set; }

        /// <summary>
        /// Gets / Sets the Windows Printer Name.  The name used to lookup the printers GUID.
        /// </summary>
        string WindowsPrinterName { get; set; }
        #endregion
    }
}
