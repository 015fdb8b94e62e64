// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/OctetsReceivedParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
