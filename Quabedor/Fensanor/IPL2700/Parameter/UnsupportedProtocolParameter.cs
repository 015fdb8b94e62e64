using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: packets of unsupported protocols, as reported by ifstat.
	/// </summary>
	public class UnsupportedProtocolParameter : StringBaseParameter
	{
		public UnsupportedProtocolParameter()
		{
		}
		public UnsupportedProtocolParameter(string expression) : base(expression)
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
		public static implicit operator string(UnsupportedProtocolParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
