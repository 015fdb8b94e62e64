/*
 * Finds the roaming setting in printer command text and writes it back. The capture pattern takes
 * the literal ROAM tag and one digit. The replace pattern rebuilds the tag, a space, and the
 * handled parameter's PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Fensanor.FP8701.Configuration.Parameter
{
	public class RoamingParameterHandler : Quabedor.Fingerprint.Core.Proxy.ParameterParserCore.ParameterHandlerBase
	{
		#region Constructors

		public RoamingParameterHandler(Quabedor.Fingerprint.Core.IParameter parameter)
			: base(parameter)
		{
		}

		#endregion
		#region Properties

		/// <summary> 
		/// Regular expression that captures the tag and the value. </summary>
		public override string CaptureRegEx
		{
			get
			{
			   // Only a single digit is captured: on "ROAM 12" the value group holds "1".
			   return "(?<tag>ROAM) (?<value>[\\d])";
			}
		}

		/// <summary> 
		/// Regular expression that replaces the tag and the value. </summary>
		public override string ReplaceRegEx
		{
			get
			{
				return "${tag} " + this.PropertyValue;
			}
		}

		#endregion
	}
}
