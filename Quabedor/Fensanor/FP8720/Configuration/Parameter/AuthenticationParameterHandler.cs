/*
 * Finds and rewrites the authentication entry in printer setup text using a capture pattern and a
 * replacement pattern.
 */
using System.Text;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;
using Quabedor.Fingerprint.Core;

namespace Quabedor.Fensanor.FP8720.Configuration.Parameter
{
	public class AuthenticationParameterHandler : ParameterHandlerBase
	{
		public AuthenticationParameterHandler(IParameter parameter) : base(parameter)
		{
		}

		#region properties

		public override string CaptureRegEx
		{
			get
			{
				StringBuilder builder = new StringBuilder();
				// For "AUTH OPEN" the groups capture tag AUTH and value OPEN; exactly one space
				// must separate them.
				builder.Append(@"(?<tag>AUTH) (?<value>\w+)");
				return builder.ToString();
			}
		}

		public override string ReplaceRegEx
    {
      get
      {
        StringBuilder builder = new StringBuilder();
        // ${tag} re-emits the captured tag, so with PropertyValue SHARED the match becomes "AUTH
        // SHARED".
        builder.Append(@"${tag} ");
        builder.Append(base.PropertyValue);
        return builder.ToString();
      }
    }

		#endregion
	}
}
