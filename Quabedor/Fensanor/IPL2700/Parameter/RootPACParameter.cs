using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Name of the root PAC file on the printer; empty by default.
	/// </summary>
	public class RootPACParameter : StringBaseParameter
	{
		public RootPACParameter()
		{
		}
		public RootPACParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(RootPACParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
