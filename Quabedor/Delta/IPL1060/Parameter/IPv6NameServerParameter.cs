// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/IPv6NameServerParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// The IPv6 name server (NAMESERVER6); empty when none is set.
	/// </summary>
	public class IPv6NameServerParameter : StringBaseParameter
	{
		public IPv6NameServerParameter()
		{
		}
		public IPv6NameServerParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(IPv6NameServerParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
