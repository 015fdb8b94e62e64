/*
 * Defines a setting that picks between two communication interfaces. It is the only setting shown
 * with separate lists for the printer's text, the display text and the enum names. The enum gives
 * indexes 0 and 1. The printer array holds the exact words found after COM,INTERFACE. The
 * presentation array holds the text shown to the user, in the same order. The handler captures the
 * two-word value and rewrites the line with the same tag followed by PropertyValue.
 */
using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Delta.FP1010.Configuration.Parameter
{
	/// <summary>
	/// Implementation of ComInterface parameter.
	/// </summary>
	public class ComInterfaceParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// These strings contain a space, which enum names cannot. Position 0 is written as IEEE
		/// 1284 and position 1 as USB DEVICE, matching the enum order.
		/// </summary>
		private string[] _printerValues = {"IEEE 1284", "USB DEVICE"};
		/// <summary>
		/// Same order as _printerValues and differs from it only in case for the second entry, USB
		/// Device versus USB DEVICE. Adding an interface means adding an entry at the same index in
		/// both arrays and in the enum.
		/// </summary>
		private string[] _presentation = {"IEEE 1284", "USB Device"};

		/// <summary>
		/// Initializes a new instance of the ComInterfaceParameter class.
		/// </summary>
		public ComInterfaceParameter() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the ComInterfaceParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in plane-text format.</param>
		public ComInterfaceParameter(int expression) : base(expression)
		{
		}

		/// <summary>
		/// Initializes a new instance of the ComInterfaceParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in semi-formated format.</param>
		public ComInterfaceParameter(string expression) : base(expression)
		{
		}

		/// <summary>
		/// Get the parameter value
		/// </summary>
		public override int DefaultValue
		{
			// Index 0, shown as IEEE 1284.
			get { return 0; }
		}

		/// <summary>
		/// Get a list of enumeration values.
		/// </summary>
		/// <returns>a list of enumeration values.</returns>
		protected override Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		/// <summary>
		/// Enumeration for parameter values.
		/// </summary>
		public enum enumedValueList
		{
			/// <summary>
			/// The identifiers drop the space, IEEE1284 rather than IEEE 1284, because C# names
			/// cannot contain one. The arrays above carry the spelled-out forms.
			/// </summary>
			IEEE1284 = 0,
			USBDEVICE = 1
		}

		/// <summary>
		/// Printer mnemonics that are mapped to aproprate enum for this parameters list of valid values.
		/// </summary>
		/// <returns>Array of string containg printer mnemonics list of valid values.</returns>
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		/// <summary>
		/// Indicates if the parameter is protected or not.
		/// </summary>
		public override bool Protected
		{
			get { return false; }
		}

		/// <summary>
		/// Indicates if parameter value can be changed or not.
		/// </summary>
		public override bool ReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Parameter conversion, converts a ComInterfaceParameter to a string.
		/// </summary>
		/// <param name="parameter">The ComInterfaceParameter object to convert to string.</param>
		/// <returns>The string representation of the ComInterfaceParameter object.</returns>
		public static implicit operator string(ComInterfaceParameter parameter)
		{
			return parameter.ToString();
		}

		/// <summary>
		/// Get presentation values
		/// </summary>
		/// <returns>returns all presentation values</returns>
		protected override string[] GetPresentationValueArray()
		{
			// Returns the display list, which pairs by index with the printer list. For index 1
			// the user sees USB Device while the printer text holds USB DEVICE.
			return _presentation;
		}
	}

	/// <summary>
	/// Parameter handler for ComInterface parameter class.
	/// </summary>
	public class ComInterfaceParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Initializes a new instance of the ComInterfaceParameterHandler class.
		/// </summary>
		/// <param name="parameter">The ComInterfaceParameter object that owns this handler.</param>
		public ComInterfaceParameterHandler(IParameter parameter) : base(parameter)
		{
		}

		/// <summary>
		/// Get the parameter capture reg ex.
		/// </summary>
		public override string CaptureRegEx
		{
			// The value group requires exactly two word runs separated by one space, so
			// COM,INTERFACE,USB DEVICE captures USB DEVICE. A one-word value would not match at
			// all.
			get { return @"(?<tag>COM,INTERFACE),(?<value>\w+ \w+)"; }
		}

		/// <summary>
		/// Get the parameter replace reg ex.
		/// </summary>
		public override string ReplaceRegEx
		{
			// With a PropertyValue of IEEE 1284, the example line is rewritten as
			// COM,INTERFACE,IEEE 1284.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
