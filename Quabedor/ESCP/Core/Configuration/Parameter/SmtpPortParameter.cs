/*
 * A writable integer setting for a port number, with a default of 25 (the standard SMTP port) and
 * bounds of 1 and 65535.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for SmtpPortParameter.
	/// </summary>
	public class SmtpPortParameter : IntegerParameterBase
	{
		public SmtpPortParameter()
		{
		}


		public SmtpPortParameter( int expression ) : base( expression )
		{
		}


		public SmtpPortParameter( string expression ) : base( expression )
		{
		}

		public override int DefaultValue
		{
			get{ return 25; }
		}


		/// <summary>
		/// 65535 is the largest 16-bit port number, and the lower bound of 1 leaves out port 0.
		/// </summary>
		public override int MinValue
		{
			get{ return 1; }
		}


		public override int MaxValue
		{
			get{ return 65535; }
		}

		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string( SmtpPortParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
