using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: multicast packets sent, as reported by ifstat.
	/// </summary>
	public class MulticastPacketsSentParameter : StringBaseParameter
	{
		public MulticastPacketsSentParameter()
		{
		}
		public MulticastPacketsSentParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public override bool ReadOnly
		{
			get { return true; }
		}
		public static implicit operator string(MulticastPacketsSentParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
