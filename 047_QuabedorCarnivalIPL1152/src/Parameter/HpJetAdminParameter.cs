using System;

namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the HP Jet Admin mode parameter.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class HpJetAdminParameter : EnumeratedBaseParameter
	{
		public enum enumedValueList
		{
			/// <summary>
			/// Here 0 means ON and 1 means OFF. These values index _printerValues, so the orders
			/// must match.
			/// </summary>
			HpJetAdmin_On = 0,
			HpJetAdmin_Off = 1
		}

		private string[] _printerValues = new string[] 
		{
			"ON",
			"OFF"
		};

		public HpJetAdminParameter(): base()
		{
		}

		public HpJetAdminParameter(int expression): base (expression)
		{
		}

		public HpJetAdminParameter(string expression): base ( expression )
		{
		}

		protected override Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public override int DefaultValue 
		{
			get 
			{ 
				// The default is OFF, which is index 1.
				return (int) enumedValueList.HpJetAdmin_Off;
			}
		}

		public override bool Protected 
		{
			get{ return false;}
		}

		public override bool ReadOnly 
		{
			get{ return false;}
		}
		
		/// <summary>
		/// Only conversion to string is given; there are no implicit conversions from the enum or a
		/// string.
		/// </summary>
		public static implicit operator string(HpJetAdminParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
