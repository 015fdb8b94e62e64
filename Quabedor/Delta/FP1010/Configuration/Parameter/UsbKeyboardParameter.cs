/*
 * Defines a setting that selects one of four USB keyboard layouts. The enum gives indexes 0 to 3.
 * The printer array holds the uppercase words used in the setup text, and the presentation array
 * holds the mixed-case names shown to the user. All three lists share one order, so index 2 is
 * FRENCH in the enum, FRENCH on the printer and French on screen. The handler captures the word
 * after COM,USB KEYBOARD and rewrites it with PropertyValue, keeping the tag.
 */
using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Delta.FP1010.Configuration.Parameter
{
	/// <summary>
	/// Implementation of UsbKeyboard parameter.
	/// </summary>
	public class UsbKeyboardParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Kept in the same order as enumedValueList. A new layout needs an entry at the same index
		/// here, in _presentation and in the enum.
		/// </summary>
		private string[] _printerValues = {"US", "SWEDISH", "FRENCH", "GERMAN"};
        /// <summary>
        /// Display forms, indexed the same way as _printerValues. For example, index 1 shows
        /// Swedish for the printer word SWEDISH.
        /// </summary>
        private string[] _presentation = {"US", "Swedish", "French", "German"};
		/// <summary>
		/// Initializes a new instance of the UsbKeyboardParameter class.
		/// </summary>
		public UsbKeyboardParameter() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the UsbKeyboardParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in plane-text format.</param>
		public UsbKeyboardParameter(int expression) : base(expression)
		{
		}

		/// <summary>
		/// Initializes a new instance of the UsbKeyboardParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in semi-formated format.</param>
		public UsbKeyboardParameter(string expression) : base(expression)
		{
		}

		/// <summary>
		/// Get the parameter value
		/// </summary>
		public override int DefaultValue
		{
			// Index 0, which is US in every list.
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
			/// These numbers are the positions in both string arrays. Keep them consecutive from 0
			/// and in the arrays' order.
			/// </summary>
			US = 0,
			SWEDISH = 1,
			FRENCH = 2,
			GERMAN = 3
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
		/// Parameter conversion, converts a UsbKeyboardParameter to a string.
		/// </summary>
		/// <param name="parameter">The UsbKeyboardParameter object to convert to string.</param>
		/// <returns>The string representation of the UsbKeyboardParameter object.</returns>
		public static implicit operator string(UsbKeyboardParameter parameter)
		{
			return parameter.ToString();
		}

        /// <summary>
        /// Get presentation values
        /// </summary>
        /// <returns>returns all presentation values</returns>
        protected override string[] GetPresentationValueArray()
        {
            // Returns the display list. A value read as GERMAN from the printer appears to the
            // user as German.
            return _presentation;
        }
    }

	/// <summary>
	/// Parameter handler for UsbKeyboard parameter class.
	/// </summary>
	public class UsbKeyboardParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Initializes a new instance of the UsbKeyboardParameterHandler class.
		/// </summary>
		/// <param name="parameter">The UsbKeyboardParameter object that owns this handler.</param>
		public UsbKeyboardParameterHandler(IParameter parameter) : base(parameter)
		{
		}

		/// <summary>
		/// Get the parameter capture reg ex.
		/// </summary>
		public override string CaptureRegEx
		{
			// The tag contains a space, matched literally. The value group takes one word, so
			// COM,USB KEYBOARD,SWEDISH captures SWEDISH. A layout name containing a space would be
			// captured only up to the space.
			get { return @"(?<tag>COM,USB KEYBOARD),(?<value>\w+)"; }
		}

		/// <summary>
		/// Get the parameter replace reg ex.
		/// </summary>
		public override string ReplaceRegEx
		{
			// With a PropertyValue of GERMAN, the example line becomes COM,USB KEYBOARD,GERMAN.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
