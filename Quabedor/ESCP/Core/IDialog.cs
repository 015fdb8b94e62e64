/*
 * Declares the apply, accept and discard lifecycle that configuration dialogs implement.
 */
namespace Quabedor.ESCP.Core
{
	public interface IDialog
	{
		void Apply();
		void Accept();
		void Discard();
		bool CanAccept();
		bool CanApply();
		void OnDialogOpen();
		void OnDialogClose();
	}
}
