using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: octets sent, as reported by ifstat.
	/// </summary>
	public class OctetsSentParameter : StringBaseParameter
	{
		public OctetsSentParameter()
		{
		}
		public OctetsSentParameter(string expression) : base(expression)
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
		public static implicit operator string(OctetsSentParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
