// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/ComInterfaceParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// The interface of the COM port: IEEE 1284 (parallel) or USB device.
	/// </summary>
	public class ComInterfaceParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"IEEE 1284", "USB DEVICE"};
		private string[] _presentationValues = new string[] {"IEEE 1284", "USB Device"};

		public ComInterfaceParameter()
		{
		}
		public ComInterfaceParameter(int expression) : base(expression)
		{
		}
		public ComInterfaceParameter(string expression) : base(expression)
		{
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		protected override string[] GetPresentationValueArray()
		{
			return _presentationValues;
		}
		public override int DefaultValue
		{
			get { return (int)enumedValueList.IEEE1284; }
		}
		public enum enumedValueList
		{
			IEEE1284 = 0,
			USBDEVICE = 1,
		}
		public static implicit operator ComInterfaceParameter(enumedValueList enumValue)
		{
			return new ComInterfaceParameter((int)enumValue);
		}
		public static implicit operator string(ComInterfaceParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
