//***********************************************************************
// Description:
//				Event data of IPAddressControl.FieldChangedEvent.
//***********************************************************************
using System;

namespace Quabedor.IPAddressControl
{
	public delegate void FieldChangedEventHandler(object sender, FieldChangedEventArgs e);

	/// <summary>
	/// Tells which of the four fields of an IPAddressControl changed and its new text.
	/// </summary>
	public class FieldChangedEventArgs : EventArgs
	{
		private int _fieldId;
		private string _text;

		public FieldChangedEventArgs(int fieldId, string text)
		{
			_fieldId = fieldId;
			_text = text;
		}

		/// <summary>
		/// Index of the field, 0 (leftmost) to 3.
		/// </summary>
		public int FieldId
		{
			get { return _fieldId; }
		}

		/// <summary>
		/// Text of the field after the change.
		/// </summary>
		public string Text
		{
			get { return _text; }
		}
	}
}
