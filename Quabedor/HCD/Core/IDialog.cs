/*
 * Contract for a dialog that applies, accepts or discards edits and tracks opening and closing.
 */
namespace Quabedor.HCD.Core
{
	public interface IDialog
	{
		void Apply();
		void Accept();
		void Discard();
		void PrintTestLabels(string labels);
		
		bool CanAccept();
		bool CanApply();

		void OnDialogOpen();
		void OnDialogClose();
	}
}
