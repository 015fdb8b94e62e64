/*
 * Reads and rewrites the speed setting in the device's reply text. A match gives tag and value
 * groups, and on write the tag is kept and a new value is placed after it.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for the "SPEED" parameter.
	/// </summary>
	public class SpeedParameterHandler : ParameterHandlerBase
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public SpeedParameterHandler(IParameter parameter) : base(parameter)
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
				// The value needs at least one digit, so "SPEED 54" captures "54", and only digits
				// count, so "54M" still captures "54".
				return @"(?<tag>SPEED) (?<value>\d+)";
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
				// ${tag} puts back the captured tag, so PropertyValue "11" yields "SPEED 11".
				return "${tag} " + this.PropertyValue;
			}
		}
	}

}
