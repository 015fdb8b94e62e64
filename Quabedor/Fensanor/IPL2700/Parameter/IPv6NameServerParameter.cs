using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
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
