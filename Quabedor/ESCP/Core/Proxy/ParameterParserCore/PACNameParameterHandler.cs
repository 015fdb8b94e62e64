/*
 * Matches "PAC:" anywhere and takes the rest of the line as the value, or an empty value when the
 * line ends right after the tag.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for PACName.
	/// </summary>
	public class PACNameParameterHandler : ParameterHandlerBase
	{
		public PACNameParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{
			get { return @"(?<tag>PAC:)(?<value>.+|)"; }
		}

		public override string ReplaceRegEx
		{
			get { return "${tag} " + this.PropertyValue;} 
		}
	}
}
