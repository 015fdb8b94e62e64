/*
 * Defines a two-state setting whose choices are the enum values OFF and ON. The printer writes
 * these states as DISABLED and E4. The parameter supplies the enum type and the array of printer
 * words, both kept in the same order. The handler captures the single word after EMULATION,MODE in
 * the setup text. It rewrites that line with the same tag followed by PropertyValue. The default
 * index 0 corresponds to OFF and the printer word DISABLED.
 */
using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Delta.FP1010.Configuration.Parameter
{
	/// <summary>
	/// Implementation of Emulation parameter.
	/// </summary>
	public class EmulationParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Index order must match enumedValueList: position 0 is OFF and is written as DISABLED,
		/// and position 1 is ON and is written as E4. Reordering either list breaks the pairing.
		/// </summary>
		private string[] _printerValues = {"DISABLED", "E4"};

		/// <summary>
		/// Initializes a new instance of the EmulationParameter class.
		/// </summary>
		public EmulationParameter() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the EmulationParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in plane-text format.</param>
		public EmulationParameter(int expression) : base(expression)
		{
		}

		/// <summary>
		/// Initializes a new instance of the EmulationParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in semi-formated format.</param>
		public EmulationParameter(string expression) : base(expression)
		{
		}

		/// <summary>
		/// Get the parameter value
		/// </summary>
		public override int DefaultValue
		{
			// Index 0, which is OFF in the enum and DISABLED in the printer's text.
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
			/// The numeric values are used as positions into _printerValues, so they must stay 0
			/// and 1 in step with that array.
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
			// Returns the same array instance every time, so a caller that changes an element
			// changes it for this parameter object.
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
		/// Parameter conversion, converts a EmulationParameter to a string.
		/// </summary>
		/// <param name="parameter">The EmulationParameter object to convert to string.</param>
		/// <returns>The string representation of the EmulationParameter object.</returns>
		public static implicit operator string(EmulationParameter parameter)
		{
			// Assigning the parameter to a string yields its ToString text. A null parameter
			// throws NullReferenceException here.
			return parameter.ToString();
		}
	}

	/// <summary>
	/// Parameter handler for Emulation parameter class.
	/// </summary>
	public class EmulationParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Initializes a new instance of the EmulationParameterHandler class.
		/// </summary>
		/// <param name="parameter">The EmulationParameter object that owns this handler.</param>
		public EmulationParameterHandler(IParameter parameter) : base(parameter)
		{
		}

		/// <summary>
		/// Get the parameter capture reg ex.
		/// </summary>
		public override string CaptureRegEx
		{
			// The value group captures one run of letters, digits or underscores, which covers
			// both DISABLED and E4. A value containing a space would be captured only up to the
			// space.
			get { return @"(?<tag>EMULATION,MODE),(?<value>\w+)"; }
		}

		/// <summary>
		/// Get the parameter replace reg ex.
		/// </summary>
		public override string ReplaceRegEx
		{
			// With a PropertyValue of E4, the line EMULATION,MODE,DISABLED becomes
			// EMULATION,MODE,E4.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
