// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FormatPathParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Local path of the format file.
	/// </summary>
	public class FormatPathParameter : StringBaseParameter
	{
		public FormatPathParameter()
		{
		}
		public FormatPathParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(FormatPathParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
