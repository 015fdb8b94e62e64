// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/PACPasswordParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
