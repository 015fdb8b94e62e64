using System.Windows.Forms;

using Quabedor.PQWizard;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Installs a method to be executed when the wizard is clicked.
	/// </summary>
	public class PQWizTool : Quabedor.PQWizard.PQWizard, ITool
	{
		Device.FpDevice _device;
		/// <summary>
		/// Constructor for PQWizTool.
		/// </summary>
	    /// <param name="wizardClient">
	    /// An object of a type that implements the required interface in order to be accepted
	    /// as a parent for this tool.
	    /// </param>
		public PQWizTool(IPQWizard wizardClient) : base(wizardClient)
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
				// Changes the wizard left on the device are accepted at once, with no further
				// confirmation.
				if(_device.PendingChanges)
				{
					_device.Accept();
				}
			}
			finally
			{
				// Disposing after Accept keeps the form alive while the changes are taken over.
				dlg.Dispose();
			}
		}
		#region Properties
		public override UiElementExecute Execute
		{
			get{ return new UiElementExecute(StartWiz);}
		}
		#endregion



	}
}
