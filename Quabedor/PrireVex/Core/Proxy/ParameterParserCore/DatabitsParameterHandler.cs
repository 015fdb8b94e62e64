/*
 * Captures the single digit after "Serial port: ", a number, one word character and their commas,
 * for example 8 from "Serial port: 9600,N,8,1". It replaces that digit with PropertyValue behind
 * the kept tag.
 */
using Quabedor.PrireVex.Core.Configuration.Parameter;

namespace Quabedor.PrireVex.Core.Proxy.ParameterParserCore
{
	public class DatabitsParameterHandler : ParameterHandlerBase
	{
		#region Constructors / Deconstructors

		public DatabitsParameterHandler(IParameter parameter) : base(parameter)
		{
		}
		#endregion

		#region Properties RexEx

		public override string CaptureRegEx
		{
			get
			{
				return string.Format(@"(?<tag>Serial port: \d+,\w,)(?<value>\d)");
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
