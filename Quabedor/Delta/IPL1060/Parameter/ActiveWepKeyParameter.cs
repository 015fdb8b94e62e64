// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/ActiveWepKeyParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's ActiveWepKeyParameter enumerated type.
	/// </summary>
	public class ActiveWepKeyParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Digit n sits at index n and pairs with ActiveWepKey_n.
		/// </summary>
		private string[] _printerValues = new string[] {"0", "1", "2", "3", "4"};
		public ActiveWepKeyParameter()
		{
		}
		public ActiveWepKeyParameter(int expression): base(expression)
		{
		}
		public ActiveWepKeyParameter(string expression) : base(expression)
		{
		}
		/// <summary>
		/// A null argument throws at the Length check.
		/// </summary>
		public override void FromString(string printerValue)
		{
			if(printerValue.Length==0)
				printerValue = "0";
			base.FromString(printerValue);
		}
		public override string ToString()
		{
			return base.ToString();
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		public override int DefaultValue
		{
			get{return (int)enumedValueList.ActiveWepKey_0;}
		}
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		public enum enumedValueList
		{
			ActiveWepKey_0 = 0,
			ActiveWepKey_1 = 1,
			ActiveWepKey_2 = 2,
			ActiveWepKey_3 = 3,
			ActiveWepKey_4 = 4,
		}
#region Operators
		public static implicit operator ActiveWepKeyParameter(enumedValueList enumValue) 
		{
			return new ActiveWepKeyParameter((int)enumValue);
		}

		public static implicit operator ActiveWepKeyParameter(string enumValueName) 
		{
			return new ActiveWepKeyParameter(enumValueName);
		}

		public static implicit operator string(ActiveWepKeyParameter parameter) 
		{
			return parameter.ToString();
		}
#endregion		
	}
}
