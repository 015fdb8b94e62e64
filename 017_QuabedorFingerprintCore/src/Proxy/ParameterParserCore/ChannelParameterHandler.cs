/*
 * Reads and rewrites the wireless channel number in the device's reply text. The capture pattern
 * gives tag and value groups, and the replacement keeps the tag and sets a new value.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "Specialized WLAN Channel" parameter.
	/// </summary>
	public class ChannelParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public ChannelParameterHandler(IParameter parameter) : base(parameter)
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
				// The value needs at least one digit, so "CHANNEL 11" captures "11", and a CHANNEL
				// tag with no number after it does not match.
				return @"(?<tag>CHANNEL) (?<value>\d+)";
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
				// ${tag} puts back the captured tag, so PropertyValue "6" yields "CHANNEL 6".
				return "${tag} " + this.PropertyValue;
			}
		}
	}

}
