/*
 * Reads and rewrites the signal strength number in the device's reply text. The capture pattern
 * yields tag and value groups, and the replacement sets a new value after the same tag.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "Specialized RF signal strength" parameter.
	/// </summary>
	public class SignalStrengthParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public SignalStrengthParameterHandler(IParameter parameter) : base(parameter)
		{
		}


		/// <summary>
		/// Gets the Regular Expression that will be used to parse captures from the Parameter's response text.
		/// Subclasses should override this property to apply descendant specific parsing.
		/// </summary>
		public override string CaptureRegEx
		{
			get
			{
				// The value needs at least one digit, so "SIGNAL 75" captures "75", while a SIGNAL
				// tag with no digits after it is not matched.
				return @"(?<tag>SIGNAL) (?<value>\d+)";
			}
		}


		/// <summary>
		/// Gets the Regular Expression that will be used to build the string to be sent to the WPS for the
		/// parameter's new value(s).
		/// Subclasses should override this property to apply descendant specific string replacement.
		/// </summary>
		public override string ReplaceRegEx
		{
			get
			{
				// ${tag} puts back the captured tag, and PropertyValue follows after one space.
				return "${tag} " + this.PropertyValue;
			}
		}
	}
}
