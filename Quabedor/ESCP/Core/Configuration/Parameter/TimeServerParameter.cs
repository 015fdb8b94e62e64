/*
 * A writable string setting whose default is the host name "time.nist.gov". Its ValidateExp is
 * empty, so the class adds no pattern check.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for TimeServerParameter.
	/// </summary>
	public class TimeServerParameter : StringParameterBase
	{
		public TimeServerParameter()
		{
		}


		public TimeServerParameter( string expression ) : base( expression )
		{
		}


		public override string DefaultValue
		{
			get{ return "time.nist.gov"; }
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
		/// This throws on a null reference, since ToString is called on the argument.
		/// </summary>
		public static implicit operator string( TimeServerParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
