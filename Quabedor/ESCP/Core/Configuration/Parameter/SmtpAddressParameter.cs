using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for SmtpAddressParameter.
	/// </summary>
	public class SmtpAddressParameter : StringParameterBase
	{
		public SmtpAddressParameter()
		{
		}


		public SmtpAddressParameter( string expression ) : base( expression )
		{
		}


		public override string DefaultValue
		{
			get{ return "0.0.0.0"; }
		}


		public override string ValidateExp
		{
			get{ return String.Empty; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		/// <summary>
		/// This throws on a null reference, since ToString is called.
		/// </summary>
		public static implicit operator string( SmtpAddressParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
