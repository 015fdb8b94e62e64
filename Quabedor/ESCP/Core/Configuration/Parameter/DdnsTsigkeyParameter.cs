/*
 * A free-text string setting that defaults to empty; ValidateExp returns an empty string, so the
 * class has no pattern of its own.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DdnsTsigkeyParameter.
	/// </summary>
	public class DdnsTsigkeyParameter : StringParameterBase
	{
		public DdnsTsigkeyParameter()
		{
		}


		public DdnsTsigkeyParameter( string expression ) : base( expression )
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
		/// Converting a null DdnsTsigkeyParameter throws, because the conversion calls ToString on
		/// it.
		/// </summary>
		public static implicit operator string( DdnsTsigkeyParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
