/*
 * Reads and rewrites the access point MAC address in the device's reply text. The tag is captured
 * with its value, and on write the same tag is followed by the new value.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "Specialized AP MAC address" parameter.
	/// </summary>
	public class ApMacAddressParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public ApMacAddressParameterHandler(IParameter parameter) : base(parameter)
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
				// The value is one or more letters, digits, underscores or colons, so "AP_MAC
				// 00:1A:2B:3C:4D:5E" captures the whole address, and the match stops at the first
				// other character.
				return @"(?<tag>AP_MAC) (?<value>[\w\:]+)";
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
