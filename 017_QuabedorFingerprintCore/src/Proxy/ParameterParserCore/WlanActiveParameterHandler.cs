/*
 * Reads and rewrites the active WLAN number in the device's reply text. The capture pattern gives
 * tag and value groups, and on write the same tag is followed by the new value.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "Specialized Active WLAN" parameter.
	/// </summary>
	public class WlanActiveParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public WlanActiveParameterHandler(IParameter parameter) : base(parameter)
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
				// The value needs at least one digit, so "ACTIVE 1" captures "1", while an ACTIVE
				// tag with no digits after it is not matched.
				return @"(?<tag>ACTIVE) (?<value>\d+)";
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
				// ${tag} puts back the captured tag, so PropertyValue "0" yields "ACTIVE 0".
				return "${tag} " + this.PropertyValue;
			}
		}
	}

}
