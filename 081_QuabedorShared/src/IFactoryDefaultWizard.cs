/*
 * Factory reset contract: it reports device facts and which interfaces exist, and takes a
 * write-only selected option; SetFactoryDefault runs the reset and Abort stops it.
 */
using Quabedor.Shared.Async;

namespace Quabedor.Shared
{
	public interface IFactoryDefaultWizard
	{
		event AsyncResultEventHandler FactoryDefaultWizardResultEvent;
		string Model {get;}
		string Firmware {get;}
		string HCDVersion {get;}
		string SupportVerifier {get;}
		string FactoryDefaultSelectedOption { set; }
		string Name {get;}
		bool HasEthernet {get;}
		bool HasWireless {get;}
		void SetFactoryDefault();
		void Abort();
	}
}
