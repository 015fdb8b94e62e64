// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/DefaultRouterParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// The default router, in dotted form.
	/// </summary>
	public class DefaultRouterParameter : StringBaseParameter
	{
		public DefaultRouterParameter()
		{
		}
		public DefaultRouterParameter(string expression) : base(expression)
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
		public static implicit operator string(DefaultRouterParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
