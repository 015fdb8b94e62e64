namespace Quabedor.Fingerprint.Core
{
	/// <summary>
	/// Interface description of IDialog.
	/// </summary>
	public interface IDialog
	{
		/// <summary>
		/// Callers should check CanApply before Apply and CanAccept before Accept.
		/// </summary>
		void Apply ();
		void Accept ();
		void Discard ();
		bool CanAccept ();
		bool CanApply();

		/// <summary>
		/// Called when the dialog opens and closes, so an implementation can set up and release its
		/// state.
		/// </summary>
		void OnDialogOpen();
		void OnDialogClose();
	}

	/// <summary>
	/// The delegate/eventhandler implemented by your method must be in the form of this delegate.<br>
	/// </summary>
	public delegate void ParameterEventHandler (object sender, ParameterEventArgs e);

}
