/*
 * Reads and rewrites which WEP key is active, as a single digit in the device's reply text. The
 * tag is kept when the new value is written.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "Specialized Active WEP key" parameter.
	/// </summary>
	public class WepActiveKeyParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public WepActiveKeyParameterHandler(IParameter parameter) : base(parameter)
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
				// The value is exactly one digit, so "WEP_KEY 2" captures "2", and "WEP_KEY 12"
				// would capture only "1". This tag does not collide with the WEP1 to WEP4
				// patterns, because those need a digit straight after "WEP".
				return @"(?<tag>WEP_KEY) (?<value>\d)";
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
				// ${tag} puts back the captured tag, so PropertyValue "3" yields "WEP_KEY 3".
				return "${tag} " + this.PropertyValue;
			}
		}
	}
}
