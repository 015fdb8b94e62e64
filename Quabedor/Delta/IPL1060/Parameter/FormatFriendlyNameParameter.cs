// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FormatFriendlyNameParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
