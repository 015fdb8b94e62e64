/*
 * Reads and rewrites the remote port setting in the device's reply text. The capture pattern finds
 * the tag and its digits, and the replacement puts the new value after that tag.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "RemoteHostPort" parameter since it does not follow the standard name/value scheme.
	/// </summary>
	public class RemoteHostPortParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public RemoteHostPortParameterHandler(IParameter parameter) : base(parameter)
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
				// The tag must be followed by one space and at least one digit, so a tag with no
				// number after it does not match; "NET1_REMOTE_PORT 10001" captures the value
				// "10001".
				return @"(?<tag>NET1_REMOTE_PORT) (?<value>\d+)";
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
				// ${tag} puts back the captured tag text, so with PropertyValue "2000" the result
				// is "NET1_REMOTE_PORT 2000".
				return "${tag} " + this.PropertyValue;
			}
		}
	}

}
