/*
 * Contract for a connected printer: its connection, three configuration sets, device info and
 * print heads. It also has operations to accept, apply or discard configuration changes, refresh,
 * run diagnostics, report and reset to factory defaults.
 */
namespace Quabedor.TALRETOR.IPL1000.Shared
{
	using Quabedor.Shared;
	using Quabedor.Communication.Connection2;

	public interface IIPLDevice 
	{
		IConnection Connection{ get; set;}
		Config UserConfig{ get;}
		Config PrinterConfig{ get;}
		Config FileConfig{ get;}		
		IPLPrinter cmd{ get;}
		IDeviceInfo DeviceInfo{ get;}
		PrintHead PrintHead203{ get;}
		PrintHead PrintHead300{ get;}

		void AcceptAndApplyConfiguartionChanges() ;
		void AcceptConfigurationChanges() ;
		void DiscardConfiguartionChanges() ;
		void Refresh() ;
		void Diagnostics() ;
		void ExecuteAndForget(string expression) ;
		void VerifyPrinter(IConnectionInfo connectionInfo);

		void OnShowForm(object sender, ShowFormEventArgs e);

		void DiffReport();
		void Report(string filename);
		void FactoryDefault();
	}
}
