/*
 * A writable free-text string setting that starts empty; its ValidateExp is empty, so no pattern
 * of its own constrains it.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DdnsTsigkeynameParameter.
	/// </summary>
	public class DdnsTsigkeynameParameter : StringParameterBase
	{
		public DdnsTsigkeynameParameter()
		{
		}


		public DdnsTsigkeynameParameter( string expression ) : base( expression )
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
		/// This lets the parameter stand wherever a string is expected. A null reference throws,
		/// because ToString is called on it.
		/// </summary>
		public static implicit operator string( DdnsTsigkeynameParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
