/*
 * Reads and rewrites the RTEL_PR1 port number in the device's reply text. A match yields tag and
 * value groups, and on write the tag is kept and the value is replaced.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "SpecializedTcpPort" parameter.
	/// </summary>
	public class TcpPortParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public TcpPortParameterHandler(IParameter parameter) : base(parameter)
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
				// The value needs at least one digit, so "RTEL_PR1 23" captures "23", while a tag
				// with no digits after it is not matched.
				return @"(?<tag>RTEL_PR1) (?<value>\d+)";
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
				// ${tag} puts back the matched tag, so PropertyValue "2323" yields "RTEL_PR1
				// 2323".
				return "${tag} " + this.PropertyValue;
			}
		}
	}

}
