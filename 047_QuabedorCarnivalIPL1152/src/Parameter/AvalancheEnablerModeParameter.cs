/*
 * Represents the Avalanche agent enabler mode as one of three enumerated values. It gives the
 * enumerated base class the enum type, the matching printer strings and the default, and adds
 * implicit conversions from the enum or a name and to a string.
 */
using System;

namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the Enabler Mode for Avalanche agent
    /// Please use the Value property, and  ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
    public class AvalancheEnablerModeParameter : EnumeratedBaseParameter
	{
		public enum enumedValueList
		{
			disable = 0,
			manual = 1,
			broadcast = 2
		}

		/// <summary>
		/// Entries are in the same order as the enum values 0, 1 and 2, so they line up with the
		/// enum members by position. Keep both lists in step.
		/// </summary>
		private string[] _printerValues = new string[]
		{
			"disable",
			"manual",
			"broadcast"
		};


		public AvalancheEnablerModeParameter(): base()
		{
		}

		public AvalancheEnablerModeParameter( int expression ): base( expression )
		{
		}

		public AvalancheEnablerModeParameter( string expression ): base( expression )
		{
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		public override int DefaultValue
		{
			get
			{
				return (int)enumedValueList.broadcast;
			}
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		/// <summary>
		/// Casts the enum to its number, so broadcast becomes 2 and goes through the int
		/// constructor.
		/// </summary>
		public static implicit operator AvalancheEnablerModeParameter(AvalancheEnablerModeParameter.enumedValueList enumValue)
		{
			return new AvalancheEnablerModeParameter((int) enumValue);
		}

		public static implicit operator AvalancheEnablerModeParameter(string enumValueName)
		{
			return new AvalancheEnablerModeParameter(enumValueName);
		}

		public static implicit operator String(AvalancheEnablerModeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
