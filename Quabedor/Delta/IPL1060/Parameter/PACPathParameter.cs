// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/PACPathParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
