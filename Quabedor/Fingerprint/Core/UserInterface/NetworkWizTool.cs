using System.Windows.Forms;

using Quabedor.WirelessWizard;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Implements the tool IUiElement for starting the network wizard.
	/// </summary>
	public class NetworkWizTool : Quabedor.WirelessWizard.WirelessWizard, ITool
	{
		Device.FpDevice _device;
		/// <summary>
		/// Constructor for NetworkWizTool.
		/// </summary>
	    /// <param name="wizardClient">
	    /// An object of a type that implements the required interface in order to be accepted
	    /// as a parent for this tool.
	    /// </param>
		public NetworkWizTool(INetworkWizard wizardClient) : base(wizardClient)
		{
			// The wizard client must be an FpDevice, because the cast throws otherwise.
			_device = (Device.FpDevice)wizardClient;
		}

		/// <summary>
		/// Eventhandler to be used as the UiElementExecute method.
		/// </summary>
		public void StartWiz(object sender)
		{
			Form dlg = GetForm();
			try
			{
				_device.OnShowForm(this, new ShowFormEventArgs(dlg));
			}
			finally
			{
				dlg.Dispose();
			}
		}

		public override UiElementExecute Execute
		{
			get{ return new UiElementExecute(StartWiz);}
		}
	}
}
