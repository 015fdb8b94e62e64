// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/MailAlertsParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for MailFromAddressParameter.
	/// </summary>
	public class MailFromAddressParameter: StringBaseParameter
	{
		public MailFromAddressParameter() : base() {}
		public MailFromAddressParameter(string expression) : base(expression) {}
		public override string DefaultValue
		{
			get {return "";}
		}
		public override string Description
		{
			// Format has no arguments here, so the text is returned unchanged.
			get {return String.Format("This Parameter requires a string value of format 'a@b.c'.");}
		}
		public override string ValidateExp
		{
			get {return @"\w+@\w+\.\w+|^$";}
		}
		public override Boolean Protected { get { return false; } }
		public override bool ReadOnly { get { return false; } }
		
		public static implicit operator String(MailFromAddressParameter parameter)
		{
		    return parameter.ToString();
		}
	}
}
