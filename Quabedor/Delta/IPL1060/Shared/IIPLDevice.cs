// Joined from 052_QuabedorFensanorIPL2700/src/Shared/IIPLDevice.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Delta.IPL1060.UserInterface;

namespace Quabedor.Delta.IPL1060.Shared
{
	/// <summary>
	/// Summary description for IIPLDevice.
	/// </summary>
    public interface IIPLDevice 
    {
        /// <summary>
        /// Interface to the printer. UserConfig supplies the stored formats, fonts and images that
        /// the test-print dialog lists.
        /// </summary>
        Communication.Connection2.IConnection Connection { get; set; }
        Config UserConfig { get; }
        Config PrinterConfig { get; }
        Config FileConfig { get; }
        IPLPrinter cmd { get; }
        IDeviceInfo DeviceInfo { get; }
        PrintHead PrintHead203 { get; }
        PrintHead PrintHead300 { get; }

        void AcceptAndApplyConfiguartionChanges();
        void AcceptConfigurationChanges();
        void DiscardConfiguartionChanges();
        void Refresh();
        void Diagnostics();
        /// <summary>
        /// Sends a raw command string to the printer. The caller gets no result or reply.
        /// </summary>
        void ExecuteAndForget(string expression);
        void VerifyPrinter(IConnectionInfo connectionInfo);
        void OnShowForm(object sender, ShowFormEventArgs e);
        void DiffReport();
        void Report(string filename);
        void FactoryDefault();
    }
}
