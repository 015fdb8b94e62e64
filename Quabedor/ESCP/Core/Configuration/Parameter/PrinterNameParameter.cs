/*
 * A writable free-text string setting whose default and ValidateExp are both empty, so the class
 * adds no pattern of its own.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for PrinterNameParameter.
	/// </summary>
	public class PrinterNameParameter : StringParameterBase
	{
		public PrinterNameParameter()
		{
		}


		public PrinterNameParameter( string expression ) : base( expression )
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
			get { return false; }
		}


		/// <summary>
		/// This returns ToString of the parameter and throws on a null reference.
		/// </summary>
		public static implicit operator string( PrinterNameParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
