/*
 * Carries a Windows Forms Form to event handlers; the form is set once in the constructor.
 */
using System;
using System.Windows.Forms;
namespace Quabedor.Shared
{
	public class ShowFormEventArgs : EventArgs
	{
		private Form _form;

		public ShowFormEventArgs(Form form)
		{
			_form = form;
		}

		public Form Form
		{
			get { return _form; }
		}

	}
}
