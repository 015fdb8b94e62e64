/*
 * Reads and rewrites the region setting in the device's reply text, where the value is a word
 * followed by a word in parentheses. The tag is kept when the new value is written.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "Specialized Regulatory Domain / Region" parameter.
	/// </summary>
	public class RegionParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public RegionParameterHandler(IParameter parameter) : base(parameter)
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
				// The value must have the shape word, space, parenthesised word, so "REGION North
				// (ABC)" captures "North (ABC)", and a value without the parenthesised part does
				// not match.
				return @"(?<tag>REGION) (?<value>\w+ \(\w+\))";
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
				// ${tag} puts back the captured tag, so the new PropertyValue should keep the same
				// word-and-parentheses shape.
				return "${tag} " + this.PropertyValue;
			}
		}
	}

}
