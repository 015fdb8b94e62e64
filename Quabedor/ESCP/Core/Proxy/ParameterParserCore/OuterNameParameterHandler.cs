/*
 * Captures the TU: value in a "{QST:TC:" block, which must be followed by ";IA:"; the rest of the
 * line is held in the rest group and written back after the new value.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for OuterName.
	/// </summary>
	public class OuterNameParameterHandler : ParameterHandlerBase
	{
		public OuterNameParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{get { return @"(?<tag>{QST:TC:[^}]*TU:)(?<value>[a-zA-Z0-9.,_%+-@()&!#\*\$\^\'<>\\\[\]\{\}\/]*)(?<rest>;IA:.*)";} }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue + "${rest}";} }
	}
}
