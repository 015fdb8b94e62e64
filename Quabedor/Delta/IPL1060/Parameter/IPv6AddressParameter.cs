// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/IPv6AddressParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
