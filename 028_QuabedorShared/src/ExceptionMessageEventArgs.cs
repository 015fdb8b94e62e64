/*
 * Message event data that also carries an exception. The icon is forced to Error in every
 * constructor except the full one, which keeps the icon passed in.
 */
using System;

namespace Quabedor.Shared
{
	public class ExceptionMessageEventArgs : MessageEventArgs
	{
		protected Exception _exception ;

		/// <summary>
		/// Leaves the exception null; text, caption and buttons come from the base parameterless
		/// constructor, and then the icon is switched to Error.
		/// </summary>
		public ExceptionMessageEventArgs()
		{
			_icon = Icons.Error;
		}

		public ExceptionMessageEventArgs(string text, string caption, Buttons button, 
			DefaultButtons defaultButton, Icons icon, Exception ex) : 
			base(text, caption,button,defaultButton,icon )
		{
			_exception = ex;			
		}

		public ExceptionMessageEventArgs(string text, string caption, Exception ex) : 
			base(text, caption)
		{
			_exception = ex;			
			_icon = Icons.Error;
		}

		public ExceptionMessageEventArgs(string text, string caption, Buttons button, Exception ex) : 
			base(text, caption,button)
		{
			_exception = ex;	
			_icon = Icons.Error;
		}

		public Exception Exception
		{
			get {return _exception;}
		}

	}
}
