using System.Resources;

using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// The contract a settings page follows. The dialog calls Apply, Accept or Discard, and checks
	/// CanAccept and CanApply first.
	/// </summary>
	public interface IDialog
	{
		/// <summary>
		/// Get at the ResourceManager of this Page's window.
		/// </summary>
		ResourceManager ResManager{ get;}
		void OnShowForm(object sender, ShowFormEventArgs e);
		void Apply();
		void Accept();
		void Discard();
		bool CanAccept();
		bool CanApply();
		void OnDialogOpen();
		void OnDialogClose();
	}
}
