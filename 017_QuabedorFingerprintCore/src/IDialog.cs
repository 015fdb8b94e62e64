/*
 * Contract a settings dialog follows to commit or drop its edits and to track opening and closing.
 */
using System.Windows.Forms;

namespace Quabedor.Fingerprint.Core
{

	public interface IDialog
	{
		void	Apply();
		void	Accept();
		void	Discard();
		bool	CanAccept();
		bool	CanApply();
		
		void	OnDialogOpen();
		void	OnDialogClose();

	}
}
