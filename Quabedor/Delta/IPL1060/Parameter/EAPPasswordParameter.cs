// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/EAPPasswordParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// The EAP password; empty by default.
	/// </summary>
	public class EAPPasswordParameter : StringBaseParameter
	{
		public EAPPasswordParameter()
		{
		}
		public EAPPasswordParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public override bool Protected
		{
			get { return true; }
		}
		public static implicit operator string(EAPPasswordParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
