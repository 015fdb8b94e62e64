//***********************************************************************
// Description:
//				Event data of IPAddressControl.FieldChangedEvent.
//***********************************************************************
using System;

namespace Quabedor.IPAddressControl
{
	public delegate void FieldChangedEventHandler(object sender, FieldChangedEventArgs e);

	/// <summary>
	/// Raised by an IPAddressControl each time one of its four fields changes; the control's Text
	/// holds the new address.
	/// </summary>
	public class FieldChangedEventArgs : EventArgs
	{
		public FieldChangedEventArgs()
		{
		}
	}
}
