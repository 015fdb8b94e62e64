namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the Email address where notifications are sent when an alert is generated.
    /// Note: This value sall be in the format 'a@b.c'
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
    public class MailToAddressParameter : StringBaseParameter
	{
		public MailToAddressParameter(): base()
		{
		}

		public MailToAddressParameter(string expression) : base(expression)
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
				// Same pattern as the From address: not anchored, and the empty string is
				// accepted.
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

		public static implicit operator string(MailToAddressParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
