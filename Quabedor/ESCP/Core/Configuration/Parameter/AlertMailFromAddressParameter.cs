using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for AlertMailFromAddressParameter.
	/// </summary>
	public class AlertMailFromAddressParameter : StringParameterBase
	{
		public AlertMailFromAddressParameter()
		{
		}


		public AlertMailFromAddressParameter( string expression ) : base( expression )
		{
		}


		/// <summary>
		/// This text is built with String.Format, but no arguments are supplied.
		/// </summary>
		public override string Description
		{
			get{ return String.Format( "This Parameter requires a string value of format 'a@b.c'." ); }
		}


		public override string DefaultValue
		{
			get{ return String.Empty; }
		}


		/// <summary>
		/// \w+   any "word" characters -- These are alpha numeric or "_" characters.
		///       One or more characters from this set can be legal.
		/// @     The "@" symbol to the server.
		/// \w+   another or more than one character from the 
		///       "word" character set can be used.
		/// \.    a single "." symbol follows the server name
		/// \w+   very few "toplevel" domains are 1 letter in length
		///       valid characters from the same "word" class apply.  
		/// |     This "pipe" symbol is like a boolean OR.  Read:
		///       the valid characters must be.....OR...  
		/// ^     the beginning of the line          +
		/// $     the end of the line                +
		///       the above append allows for an empty string... when
		///       the user has not set this feature...
		/// </summary>
		public override string ValidateExp
		{
			get{return@"\w+@\w+\.\w+|^$";}
		}


		public override bool Protected
		{
			get { return false; }
		}


		public override bool ReadOnly
		{
			get { return false; }
		}


		public static implicit operator string( AlertMailFromAddressParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
