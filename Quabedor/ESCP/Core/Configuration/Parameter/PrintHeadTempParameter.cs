/*
 * A read-only string setting that starts empty. It does not override ValidateExp, so it uses
 * whatever pattern StringParameterBase supplies.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for PrintHeadTempParameter.
	/// </summary>
	public class PrintHeadTempParameter : StringParameterBase
	{
		public PrintHeadTempParameter()
		{
		}


		public PrintHeadTempParameter( string expression ) : base( expression )
		{
		}


		public override string DefaultValue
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
		/// This throws when given a null reference, since it calls ToString.
		/// </summary>
		public static implicit operator string( PrintHeadTempParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
