// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/PortNumberParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// The raw TCP port of the printer (RTEL_PR1). Range 1..65535, default 9100.
	/// </summary>
	public class PortNumberParameter : IntegerBaseParameter
	{
		public PortNumberParameter() { }
		public PortNumberParameter(int expression) : base(expression) { }
		public PortNumberParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 9100; }
		}
		public override int MinValue
		{
			get { return 1; }
		}
		public override int MaxValue
		{
			get { return 65535; }
		}
		public static implicit operator string(PortNumberParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
