using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for AdminPasswordParameter.
	/// </summary>
	public class AdminPasswordParameter : StringParameterBase
	{
		/// <summary>
		/// The string constructor passes expression on to the base class.
		/// </summary>
		public AdminPasswordParameter()
		{
		}


		public AdminPasswordParameter( string expression ) : base( expression )
		{
		}


		/// <summary>
		/// This default is used when no value has been read.
		/// </summary>
		public override string DefaultValue
		{
			get{ return "pass"; }
		}


		public override string ValidateExp
		{
			get{ return String.Empty; }
		}


		/// <summary>
		/// Protected, so it is handled differently from ordinary settings.
		/// </summary>
		public override bool Protected
		{
			get{ return true; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string( AdminPasswordParameter Parameter )
		{
			return Parameter.ToString();
		}
	}
}
