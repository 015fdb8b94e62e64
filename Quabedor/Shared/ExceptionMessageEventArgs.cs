namespace Quabedor.Shared
{
	/// <summary>
	/// Summary description for ExceptionMessageEventArgs.
	/// </summary>
	public class ExceptionMessageEventArgs : MessageEventArgs
	{
		/// <summary>
		/// May be null. The parameterless constructor never sets it.
		/// </summary>
		protected System.Exception _exception;

		/// <summary>
		/// Keeps the base placeholder text and caption but switches the icon to Error.
		/// </summary>
		public ExceptionMessageEventArgs(){
			_icon = Icons.Error;
		}

		/// <summary>
		/// This overload keeps the given icon instead of forcing Error.
		/// </summary>
		public ExceptionMessageEventArgs(string text, string caption, Buttons button, DefaultButtons defaultButton, Icons icon, System.Exception ex) : base(
			text, caption, button, defaultButton, icon)
		{
			_exception = ex;
		}

		public ExceptionMessageEventArgs(string text, string caption, System.Exception ex) : base(text, caption)
		{
			_exception = ex;
			// Overrides the None icon the base constructor set.
			_icon = Icons.Error;
		}

		public ExceptionMessageEventArgs(string text, string caption, Buttons button, System.Exception ex) : base(
			text, caption, button)
		{
			_exception = ex;
			// Overrides the None icon the base constructor set.
			_icon = Icons.Error;
		}

		/// <summary>
		/// The OPTIONAL Execption to be logged and then displayed
		/// to the user.
		/// </summary>
		public System.Exception Exception{get{return _exception;}}
	}
}
