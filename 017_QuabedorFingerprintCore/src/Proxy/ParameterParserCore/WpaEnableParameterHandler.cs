/*
 * Reads and rewrites the WPA mode setting in the device's reply text. A match gives tag and value
 * groups, and on write the tag is kept and a new mode word is placed after it.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "Specialized WPA/802.1x Mode" parameter.
	/// </summary>
	public class WpaEnableParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public WpaEnableParameterHandler(IParameter parameter) : base(parameter)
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
				// The value is one word of letters, digits or underscores, so "WPA PSK" captures
				// "PSK", and the capture stops at the first space or other character.
				return @"(?<tag>WPA) (?<value>\w+)";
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
