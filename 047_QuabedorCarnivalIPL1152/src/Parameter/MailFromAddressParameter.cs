namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the email address that appears on the From header
    /// of alert notification emails. 
    /// Note: This value shall be in the format 'a@b.c'.
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
    public class MailFromAddressParameter : StringBaseParameter
	{
		public MailFromAddressParameter(): base()
		{
		}

		public MailFromAddressParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				return "";
			}
		}

		public override string Description
		{
			get
			{
				return string.Format("This Parameter requires a string value of format 'a@b.c'.");
			}
		}

		public override string ValidateExp
		{
			get
			{
				return @"\w+@\w+\.\w+|^$";
			}
		}

		public override bool Protected 
		{
			get{ return false;}
		}


		public override bool ReadOnly 
		{
			get{ return false;}
		}

		public static implicit operator string(MailFromAddressParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
