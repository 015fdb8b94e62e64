using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: multicast packets received, as reported by ifstat.
	/// </summary>
	public class MulticastPacketsReceivedParameter : StringBaseParameter
	{
		public MulticastPacketsReceivedParameter()
		{
		}
		public MulticastPacketsReceivedParameter(string expression) : base(expression)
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
		public static implicit operator string(MulticastPacketsReceivedParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
