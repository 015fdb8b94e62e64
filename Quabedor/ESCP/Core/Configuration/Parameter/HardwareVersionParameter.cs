/*
 * A read-only string setting with an empty default. It does not override ValidateExp, so the
 * pattern from the base class applies.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	public class HardwareVersionParameter : StringParameterBase
	{
		public HardwareVersionParameter()
		{
		}


		public HardwareVersionParameter( string expression ) : base( expression )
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
		/// This throws on a null reference, since ToString is called.
		/// </summary>
		public static implicit operator string( HardwareVersionParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
