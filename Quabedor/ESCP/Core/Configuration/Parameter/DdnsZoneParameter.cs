/*
 * A writable free-text string setting whose default and validation pattern are both empty strings.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DdnsZoneParameter.
	/// </summary>
	public class DdnsZoneParameter : StringParameterBase
	{
		public DdnsZoneParameter()
		{
		}


		public DdnsZoneParameter( string expression ) : base( expression )
		{
		}


		public override string DefaultValue
		{
			get{ return String.Empty; }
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
		/// Wherever a string is expected, this conversion returns ToString, and it throws on a null
		/// reference.
		/// </summary>
		public static implicit operator string( DdnsZoneParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
