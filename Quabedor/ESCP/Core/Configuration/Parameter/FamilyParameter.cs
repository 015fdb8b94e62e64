/*
 * A read-only free-text string setting that starts empty and has no validation pattern, since
 * ValidateExp returns an empty string.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for FamilyParameter.
	/// </summary>
	public class FamilyParameter : StringParameterBase
	{
		public FamilyParameter()
		{
		}


		public FamilyParameter( string expression ) : base( expression )
		{
		}


		public override string DefaultValue
		{
			get { return String.Empty; }
		}


		public override string ValidateExp
		{
			get { return String.Empty; }
		}


		public override bool Protected
		{
			get { return false; }
		}


		public override bool ReadOnly
		{
			get { return true; }
		}


		/// <summary>
		/// This returns ToString of the parameter, so a null reference throws.
		/// </summary>
		public static implicit operator string( FamilyParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
