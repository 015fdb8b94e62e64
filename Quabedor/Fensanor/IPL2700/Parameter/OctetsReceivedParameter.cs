using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: octets received, as reported by ifstat.
	/// </summary>
	public class OctetsReceivedParameter : StringBaseParameter
	{
		public OctetsReceivedParameter()
		{
		}
		public OctetsReceivedParameter(string expression) : base(expression)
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
		public static implicit operator string(OctetsReceivedParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
