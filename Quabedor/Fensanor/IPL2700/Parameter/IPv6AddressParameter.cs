using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// The IPv6 address of the printer with its prefix length; empty when none is set.
	/// </summary>
	public class IPv6AddressParameter : StringBaseParameter
	{
		public IPv6AddressParameter()
		{
		}
		public IPv6AddressParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(IPv6AddressParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
