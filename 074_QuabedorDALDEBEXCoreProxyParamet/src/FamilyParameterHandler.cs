namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class FamilyParameterHandler : ParameterHandlerBase
	{
		public FamilyParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// The tag includes "=", so the replacement adds no separator.
			get { return @"(?<tag>FAMILY=)(?<value>\w+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
