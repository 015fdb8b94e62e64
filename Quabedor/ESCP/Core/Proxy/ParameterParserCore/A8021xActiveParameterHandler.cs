/*
 * Captures the word after "ACTIVE " where "# STATE", some text and a whitespace come before it,
 * and injects "ACTIVE " followed by the parameter's text.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for A8021xActiveParameterHandler.
	/// </summary>
	public class A8021xActiveParameterHandler : ParameterHandlerBase
	{
		public A8021xActiveParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{ get { return @"(?<=# STATE.+\s)(?<tag>ACTIVE) (?<value>\w*)";} }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
