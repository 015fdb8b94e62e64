using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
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
