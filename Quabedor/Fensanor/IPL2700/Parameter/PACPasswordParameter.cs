using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// The PAC file password; empty by default.
	/// </summary>
	public class PACPasswordParameter : StringBaseParameter
	{
		public PACPasswordParameter()
		{
		}
		public PACPasswordParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public override bool Protected
		{
			get { return true; }
		}
		public static implicit operator string(PACPasswordParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
