/*
 * Maps the word after ACTIVE, following a # STATE line, to its parameter, and keeps the ACTIVE tag
 * when rewriting the value.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class A8021xActiveParameterHandler : ParameterHandlerBase
	{
		public A8021xActiveParameterHandler(IParameter parameter) : base(parameter)
		{
		}

		public override string CaptureRegEx
		{
			get {return @"(?<=# STATE.+\s)(?<tag>ACTIVE) (?<value>\w*)";}
		}

		public override string ReplaceRegEx
		{
			get {return "${tag} " + PropertyValue;}
		}
	}
}
