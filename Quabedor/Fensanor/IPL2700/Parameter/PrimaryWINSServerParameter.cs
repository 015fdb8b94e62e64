using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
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
