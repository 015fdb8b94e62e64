// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/NotifyWithAlertParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's NotifyWithAlertParameter enumerated type.
	/// </summary>
	public class NotifyWithAlertParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// "trap &amp; mail" pairs with trap_mail, since an enum name can't hold spaces or an
		/// ampersand.
		/// </summary>
		private string[] _printerValues = new string[] {"trap & mail", "mail", "trap"};
		public NotifyWithAlertParameter()
		{
		}
		public NotifyWithAlertParameter(int expression): base(expression)
		{
		}
		public NotifyWithAlertParameter(string expression) : base(expression)
		{
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		public override int DefaultValue
		{
			get{return (int)enumedValueList.trap;}
		}
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		public enum enumedValueList
		{
			trap_mail = 0,
			mail = 1,
			trap = 2,
			
		}
#region Operators
		public static implicit operator NotifyWithAlertParameter(enumedValueList enumValue) 
		{
			return new NotifyWithAlertParameter((int)enumValue);
		}

		public static implicit operator NotifyWithAlertParameter(string enumValueName) 
		{
			return new NotifyWithAlertParameter(enumValueName);
		}

		public static implicit operator string(NotifyWithAlertParameter parameter) 
		{
			return parameter.ToString();
		}
#endregion		
	}
}
