using System.Windows.Forms;
using Quabedor.WirelessWizard;
using Quabedor.Shared;
using Quabedor.PrireVex.Core.Device;


namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Show and manage network setup wizard.
	/// </summary>
	public class NetworkWizTool : WirelessWizard.WirelessWizard, ITool
	{
		DALDEBEXDevice _device;
		/// <summary>
		/// The wizard client must also be an DALDEBEXDevice, because it is cast to one here.
		/// </summary>
		public NetworkWizTool(INetworkWizard wizardClient):base(wizardClient)   
		{
			_device = (DALDEBEXDevice)wizardClient;
		}

		/// <summary>
		/// The wizard form is shown through the device and disposed once that call returns.
		/// </summary>
		public void StartWiz(object sender)
		{
			Form form = GetForm();
			_device.OnShowForm(this, new ShowFormEventArgs(form));
			form.Dispose();
		}
		public override Quabedor.Shared.UiElementExecute Execute
		{
			get {return new UiElementExecute(StartWiz);}
		}
	}
}
