/*
 * Defines an integer setting with a default of 0 and a range of -300 through 300, which can be
 * edited and is not protected. It is paired with a handler that finds the setting in the printer's
 * setup text and writes a new value back. The parameter class supplies the limits. The handler
 * receives that parameter through its constructor and does the text work: its capture pattern
 * reads the tag and signed number, and its replace pattern keeps the matched tag and appends the
 * handler's PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Delta.FP1010.Configuration.Parameter
{
	/// <summary>
	/// Implementation of EmulationAdjustBase parameter.
	/// </summary>
	public class EmulationAdjustBaseParameter : IntegerParameterBase
	{
		/// <summary>
		/// Initializes a new instance of the EmulationAdjustBaseParameter class.
		/// </summary>
		public EmulationAdjustBaseParameter() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the EmulationAdjustBaseParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in plane-text format.</param>
		public EmulationAdjustBaseParameter(int expression) : base(expression)
		{
		}

		/// <summary>
		/// Initializes a new instance of the EmulationAdjustBaseParameter class.
		/// </summary>
		/// <param name="expression">The parameter value in semi-formated format.</param>
		public EmulationAdjustBaseParameter(string expression) : base(expression)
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
			// Together with MaxValue this gives a symmetric range of -300 through 300, with the
			// default of 0 in the middle.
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
		/// Parameter conversion, converts a EmulationAdjustBaseParameter to a string.
		/// </summary>
		/// <param name="parameter">The EmulationAdjustBaseParameter object to convert to string.</param>
		/// <returns>The string representation of the EmulationAdjustBaseParameter object.</returns>
		public static implicit operator string(EmulationAdjustBaseParameter parameter)
		{
			// Assigning the parameter to a string gives the same text as calling ToString on it. A
			// null parameter throws NullReferenceException here.
			return parameter.ToString();
		}
	}

	/// <summary>
	/// Parameter handler for EmulationAdjustBaseParameter class.
	/// </summary>
	public class EmulationAdjustBaseParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Initializes a new instance of the EmulationAdjustBaseParameterHandler class.
		/// </summary>
		/// <param name="parameter">The EmulationAdjustBaseParameter object that owns this handler.</param>
		public EmulationAdjustBaseParameterHandler(IParameter parameter) : base(parameter)
		{
		}

		/// <summary>
		/// Get the parameter capture reg ex.
		/// </summary>
		public override string CaptureRegEx
		{
			// The parentheses are escaped so they match literally and become part of the tag
			// group. For EMULATION,ADJUST,BASE (mmX10),-25 the tag group holds everything before
			// the last comma and the value group holds -25. The value group accepts only an
			// optional minus sign followed by digits, so a leading plus sign does not match.
			get { return @"(?<tag>EMULATION,ADJUST,BASE \(mmX10\)),(?<value>-?\d+)"; }
		}

		/// <summary>
		/// Get the parameter replace reg ex.
		/// </summary>
		public override string ReplaceRegEx
		{
			// ${tag} puts the captured tag back unchanged, so a PropertyValue of 15 rewrites the
			// example line as EMULATION,ADJUST,BASE (mmX10),15.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
