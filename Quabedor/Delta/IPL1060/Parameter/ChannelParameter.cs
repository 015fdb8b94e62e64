// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/ChannelParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// The ad-hoc radio channel. Range 1..14, default 1.
	/// </summary>
	public class ChannelParameter : IntegerBaseParameter
	{
		public ChannelParameter() { }
		public ChannelParameter(int expression) : base(expression) { }
		public ChannelParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 1; }
		}
		public override int MinValue
		{
			get { return 1; }
		}
		public override int MaxValue
		{
			get { return 14; }
		}
		public static implicit operator string(ChannelParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
