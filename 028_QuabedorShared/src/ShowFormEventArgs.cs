/*
 * Carries a Windows Forms form, fixed at construction, to handlers of a form-showing event.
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
			get
			{
				return _form;
			}
		}
	}
}
