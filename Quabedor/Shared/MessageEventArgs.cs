/*
 * Carries the text, caption, button set, default button and icon of a message box to an event
 * handler, which can store the user's choice in Result for the raiser to read afterwards. Derived
 * classes such as ExceptionMessageEventArgs set the protected fields directly.
 */
using System;

namespace Quabedor.Shared
{
	/// <summary>
	/// Summary description for MessageEventArgs.
	/// </summary>
	public class MessageEventArgs : EventArgs
	{
		public enum Buttons
		{
			AbortRetryIgnore,
			OK,
			OKCancel,
			RetryCancel,
			YesNo,
			YesNoCancel
		}

		public enum Icons
		{
			Asterisk,
			Error,
			Exclamation,
			Hand,
			Information,
			None,
			Question,
			Stop,
			Warning
		}

		public enum DefaultButtons
		{
			Button1,
			Button2,
			Button3
		}

		public enum Results
		{
			Abort,
			Cancel,
			Ignore,
			No,
			None,
			OK,
			Retry,
			Yes
		}


		/// <summary>
		/// No constructor sets this, so until a handler assigns Result it holds default(Results),
		/// which is Abort because Abort is the first member.
		/// </summary>
		protected Results _result;
		protected DefaultButtons _defaultButton;
		protected Buttons _button;
		protected Icons _icon;
		protected string _text= "";
		protected string _caption= "";

		/// <summary>
		/// Uses placeholder text and caption. The other overloads fill any option they are not
		/// given with OK, Button1 and Icons.None.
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
			get{ return _text;}
		}

		public virtual string Caption
		{
			get{return _caption;}
		}
		public virtual Buttons Button
		{
			get{return _button;}
		}
		public virtual DefaultButtons DefaultButton
		{
			get{return _defaultButton;}
		}

		public virtual Icons Icon
		{
			get{return _icon;}
		}

		/// <summary>
		/// The only settable member, so a handler can report the chosen button back.
		/// </summary>
		public virtual Results Result
		{
			get{return _result;}
			set {_result = value;}
		}

	}
}
