/*
 * A free-text string setting that starts empty; its ValidateExp is an empty string, so the class
 * adds no pattern of its own.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DdnsAliasParameter.
	/// </summary>
	public class DdnsAliasParameter : StringParameterBase
	{
		public DdnsAliasParameter()
		{
		}


		public DdnsAliasParameter( string expression ) : base( expression )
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
		/// This calls ToString on the parameter, so converting a null reference throws
		/// NullReferenceException.
		/// </summary>
		public static implicit operator string( DdnsAliasParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
