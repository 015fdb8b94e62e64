/*
 * Dialog contract: apply, accept or discard changes, check whether accepting or applying is
 * allowed, and handle open and close.
 */
namespace Quabedor.TALRETOR.IPL1000.Shared 
{
	using System.Resources;
	
	public interface IDialog
	{
		ResourceManager ResManager{ get;}
		void OnShowForm(object sender, Quabedor.Shared.ShowFormEventArgs e);
		void Apply();
		void Accept();
		void Discard();
		bool CanAccept();
		bool CanApply();

		void OnDialogOpen();
		void OnDialogClose();
	}
}
