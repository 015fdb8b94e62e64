/*
 * Defines an integer setting with a default of 0 and a range of -300 through 300, which can be
 * edited and is not protected. It works exactly like the base adjustment setting but is bound to
 * the STOP tag in the printer's setup text. The handler, built around this parameter, reads the
 * tag and a signed number with its capture pattern. Its replace pattern keeps the matched tag and
 * appends the handler's PropertyValue, so only the number after the comma changes.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Delta.FP1010.Configuration.Parameter
{
	/// <summary>
	/// Implementation of EmulationAdjustStop parameter.
	/// </summary>
	public class EmulationAdjustStopParameter : IntegerParameterBase
	{
		/// <summary>
		/// Initializes a new instance of the EmulationAdjustStopParameter class.
		/// </summary>
		public EmulationAdjustStopParameter() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the EmulationAdjustStopParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in plane-text format.</param>
		public EmulationAdjustStopParameter(int expression) : base(expression)
		{
		}

		/// <summary>
		/// Initializes a new instance of the EmulationAdjustStopParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in semi-formated format.</param>
		public EmulationAdjustStopParameter(string expression) : base(expression)
		{
		}

		/// <summary>
		/// Get the parameter value
		/// </summary>
		public override int DefaultValue
		{
			get { return 0; }
		}

		/// <summary>
		/// Printer dependent property.
		/// </summary>
		public override int MinValue
		{
			// The minimum and maximum mirror each other, giving -300 through 300 with the default
			// of 0 in the middle.
			get { return -300; }
		}

		/// <summary>
		/// Printer dependent property.
		/// </summary>
		public override int MaxValue
		{
			get { return 300; }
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
		/// Parameter conversion, converts a EmulationAdjustStopParameter to a string.
		/// </summary>
		/// <param name="parameter">The EmulationAdjustStopParameter object to convert to string.</param>
		/// <returns>The string representation of the EmulationAdjustStopParameter object.</returns>
		public static implicit operator string(EmulationAdjustStopParameter parameter)
		{
			// Assigning the parameter to a string yields its ToString text. A null parameter
			// throws NullReferenceException here.
			return parameter.ToString();
		}
	}

	/// <summary>
	/// Parameter handler for EmulationAdjustStopParameter class.
	/// </summary>
	public class EmulationAdjustStopParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Initializes a new instance of the EmulationAdjustStopParameterHandler class.
		/// </summary>
		/// <param name="parameter">The EmulationAdjustStopParameter object that owns this handler.</param>
		public EmulationAdjustStopParameterHandler(IParameter parameter) : base(parameter)
		{
		}

		/// <summary>
		/// Get the parameter capture reg ex.
		/// </summary>
		public override string CaptureRegEx
		{
			// The escaped parentheses make the literal text (mmX10) part of the tag group. For
			// EMULATION,ADJUST,STOP (mmX10),120 the value group captures 120. A negative value
			// such as -40 is captured with its minus sign, but a plus sign or spaces after the
			// comma are not matched.
			get { return @"(?<tag>EMULATION,ADJUST,STOP \(mmX10\)),(?<value>-?\d+)"; }
		}

		/// <summary>
		/// Get the parameter replace reg ex.
		/// </summary>
		public override string ReplaceRegEx
		{
			// Writes the captured tag, a comma and PropertyValue, so the example line with a
			// PropertyValue of -40 becomes EMULATION,ADJUST,STOP (mmX10),-40.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
