/*
 * Captures the digits after "Serial port: ", for example 9600 from "Serial port: 9600,N,8,1". On
 * replacement it keeps the tag group and writes PropertyValue where the digits were.
 */
using Quabedor.PrireVex.Core.Configuration.Parameter;

namespace Quabedor.PrireVex.Core.Proxy.ParameterParserCore
{
	public class BaudrateParameterHandler : ParameterHandlerBase
	{
		#region Constructors / Deconstructors

		public BaudrateParameterHandler(IParameter parameter) : base(parameter)
		{

		}
		#endregion

		#region Properties RexEx

		public override string CaptureRegEx
		{
			get
			{
				return string.Format(@"(?<tag>Serial port: )(?<value>\d+)");
			}
		}


		public override string ReplaceRegEx
		{
			get
			{
				return "${tag}" + this.PropertyValue;
			}
		}


		#endregion
	}
}
