/*
 * Defines an on/off setting read from and written to the CLIP DEFAULT line of the printer's setup
 * text. The enum names and the printer words are the same, OFF and ON. The array is still supplied
 * because the parameter's values are looked up by index in it. The handler captures the single
 * word after the tag and replaces it with PropertyValue. The default of 0 selects OFF.
 */
using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Delta.FP1010.Configuration.Parameter
{
	/// <summary>
	/// Implementation of ClipDefault parameter.
	/// </summary>
	public class ClipDefaultParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position 0 is OFF and position 1 is ON, in step with enumedValueList.
		/// </summary>
		private string[] _printerValues = {"OFF", "ON"};

		/// <summary>
		/// Initializes a new instance of the ClipDefaultParameter class.
		/// </summary>
		public ClipDefaultParameter() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the ClipDefaultParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in plane-text format.</param>
		public ClipDefaultParameter(int expression) : base(expression)
		{
		}

		/// <summary>
		/// Initializes a new instance of the ClipDefaultParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in semi-formated format.</param>
		public ClipDefaultParameter(string expression) : base(expression)
		{
		}

		/// <summary>
		/// Get the parameter value
		/// </summary>
		public override int DefaultValue
		{
			// Index 0, which is OFF in both the enum and the printer text.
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
			/// The values double as indexes into _printerValues, so they must stay 0 and 1.
			/// </summary>
			OFF = 0,
			ON = 1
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
		/// Parameter conversion, converts a ClipDefaultParameter to a string.
		/// </summary>
		/// <param name="parameter">The ClipDefaultParameter object to convert to string.</param>
		/// <returns>The string representation of the ClipDefaultParameter object.</returns>
		public static implicit operator string(ClipDefaultParameter parameter)
		{
			return parameter.ToString();
		}
	}

	/// <summary>
	/// Parameter handler for ClipDefault parameter class.
	/// </summary>
	public class ClipDefaultParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Initializes a new instance of the ClipDefaultParameterHandler class.
		/// </summary>
		/// <param name="parameter">The ClipDefaultParameter object that owns this handler.</param>
		public ClipDefaultParameterHandler(IParameter parameter) : base(parameter)
		{
		}

		/// <summary>
		/// Get the parameter capture reg ex.
		/// </summary>
		public override string CaptureRegEx
		{
			// The tag includes a literal space. The value group takes one word, so CLIP DEFAULT,ON
			// captures ON.
			get { return @"(?<tag>CLIP DEFAULT),(?<value>\w+)"; }
		}

		/// <summary>
		/// Get the parameter replace reg ex.
		/// </summary>
		public override string ReplaceRegEx
		{
			// With a PropertyValue of OFF, the example line becomes CLIP DEFAULT,OFF.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
