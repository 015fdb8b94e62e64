// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/PrimaryWINSServerParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// The primary WINS server, in dotted form.
	/// </summary>
	public class PrimaryWINSServerParameter : StringBaseParameter
	{
		public PrimaryWINSServerParameter()
		{
		}
		public PrimaryWINSServerParameter(string expression) : base(expression)
		{
		}
		public override string ValidateExp
		{
			get { return @"^((25[0-5]|2[0-4]\d|[01]?\d?\d)\.){3}(25[0-5]|2[0-4]\d|[01]?\d?\d)$"; }
		}
		public override string DefaultValue
		{
			get { return "0.0.0.0"; }
		}
		public static implicit operator string(PrimaryWINSServerParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
