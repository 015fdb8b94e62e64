/*
 * Reads and rewrites the WPA preshared key in the device's reply text. The capture pattern gives
 * tag and value groups, and the replacement keeps the tag and places the new key after it.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "Specialized WPA Preshared Key" parameter.
	/// </summary>
	public class WpaPresharedKeyParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public WpaPresharedKeyParameterHandler(IParameter parameter) : base(parameter)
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
				// The value may contain letters, digits, underscores, plus, minus and spaces, and
				// it may be empty, so "PSK my key" captures "my key", and the capture runs on
				// through spaces until some other character appears.
				return @"(?<tag>PSK) (?<value>[\w\+\- ]*)";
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
