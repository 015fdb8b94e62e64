/*
 * Reads and rewrites the wireless network name in the device's reply text. The capture pattern
 * gives tag and value groups, and on write the same tag is followed by the new name.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "Specialized SSID" parameter.
	/// </summary>
	public class SsidParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public SsidParameterHandler(IParameter parameter) : base(parameter)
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
				// The value runs to the end of the line, so "SSID my-net"
				// captures "my-net", including any hyphens, spaces or dots in the name.
				return @"(?<tag>SSID) (?<value>[^\r\n]+)";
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
