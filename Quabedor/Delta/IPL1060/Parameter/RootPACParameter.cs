// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/RootPACParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
