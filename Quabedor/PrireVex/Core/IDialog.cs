namespace Quabedor.PrireVex.Core
{
	/// <summary>
	/// Operations common to configuration dialogs.
	/// </summary>
	public interface IDialog
	{
		void Apply();
		void Accept();
		void Discard();
		void Read();
		
		/// <summary>
		/// Lets the dialog check whether Accept or Apply is allowed before either is called.
		/// </summary>
		bool CanAccept();
		bool CanApply();

		void OnDialogOpen();			
		void OnDialogClose();
	}
}
