/*
 * Event data describing a message box request: text, caption, button set, default button and icon
 * are fixed at construction, plus a Result that a handler can set. The enums are nested here, so
 * callers name them through MessageEventArgs. The fields are protected, so a subclass can adjust
 * them after base construction, as ExceptionMessageEventArgs does with the icon.
 */
using System;
using System.Windows.Forms;

namespace Quabedor.Shared
{
	public class MessageEventArgs : EventArgs
	{
		/// <summary>
		/// This nested Icons enum hides the Quabedor.Shared.Icons class inside this type.
		/// </summary>
		public enum Icons{Asterisk,Error,Exclamation,Hand,Information,None,Question,Stop, Warning};
		public enum DefaultButtons{Button1,Button2,Button3};
		public enum Buttons{AbortRetryIgnore,OK,OKCancel,RetryCancel,YesNo,YesNoCancel};
		public enum Results{Abort,Cancel,Ignore,No,None,OK,Retry,Yes};

		/// <summary>
		/// No constructor sets this, so Result reads as Abort, the enum's first member, until
		/// someone assigns it.
		/// </summary>
		protected Results _result;
		protected DefaultButtons _defaultButton;
		protected Buttons _button;
		protected Icons _icon;
		protected string _text = "";
		protected string _caption = "";


		/// <summary>
		/// Gives placeholder text and caption, an OK button, the first default button and no icon.
		/// </summary>
		public MessageEventArgs()
		{
			_text = "Default text";
			_caption = "Default Caption";
			_button = Buttons.OK;
			_defaultButton = DefaultButtons.Button1;
			_icon = Icons.None;
		}

		public MessageEventArgs(string text, string caption)
		{
			_text = text;
			_caption = caption;
			_button = Buttons.OK;
			_defaultButton = DefaultButtons.Button1;
			_icon = Icons.None;
		}


		public MessageEventArgs(string text, string caption, Buttons button)
		{
			_text = text;
			_caption = caption;
			_button = button;
			_defaultButton = DefaultButtons.Button1;
			_icon = Icons.None;
		}

		public MessageEventArgs(string text, string caption, Buttons button, DefaultButtons defaultButton, Icons icon)
		{
			_text = text;
			_caption = caption;
			_button = button;
			_defaultButton = defaultButton;
			_icon = icon;
		}

		public virtual string Text
		{
			get { return _text; }
		}

		public virtual string Caption
		{
			get { return _caption; }
		}

		public virtual Buttons Button
		{
			get { return _button; }
		}

		public virtual DefaultButtons DefaultButton
		{
			get { return _defaultButton; }
		}

		public virtual Icons Icon
		{
			get { return _icon; }
		}

		/// <summary>
		/// The only settable property, letting a handler record the chosen answer for the raising
		/// code to read back.
		/// </summary>
		public virtual Results Result
		{
			get { return _result; }
			set { _result = value; }
		}

	}//end class
}
