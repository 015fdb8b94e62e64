using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Friendly name of the format, as shown in the format list.
	/// </summary>
	public class FormatFriendlyNameParameter : StringBaseParameter
	{
		public FormatFriendlyNameParameter()
		{
		}
		public FormatFriendlyNameParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(FormatFriendlyNameParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
