using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Path of the PAC file to install; empty by default.
	/// </summary>
	public class PACPathParameter : StringBaseParameter
	{
		public PACPathParameter()
		{
		}
		public PACPathParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(PACPathParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
