/*
 * Keeps print contrast as an eleven-step enumerated parameter. Values 0 to 10 stand for −10% to
 * +10% in steps of 2%. The enum and the matching text array are supplied to
 * EnumeratedParameterBase through the overrides.
 */
using System;
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class ContrastParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			Contrast_Minus10Percent = 0,
			Contrast_Minus8Percent = 1,
			Contrast_Minus6Percent = 2,
			Contrast_Minus4Percent = 3,
			Contrast_Minus2Percent = 4,
			Contrast_0Percent = 5,
			Contrast_2Percent = 6,
			Contrast_4Percent = 7,
			Contrast_6Percent = 8,
			Contrast_8Percent = 9,
			Contrast_10Percent = 10			
		}

		public ContrastParameter() : base() { }
		public ContrastParameter(int expression) : base(expression) { }
		public ContrastParameter(string expression) : base(expression) { }

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
        /// <summary>
        /// Index i holds the text for enum value i, so value 7 gives "+4%" and value 0 gives
        /// "-10%". The sign appears even for zero, as "+0%".
        /// </summary>
        private string[] _printerValues = { "-10%", "-8%", "-6%", "-4%", "-2%", "+0%", "+2%", "+4%", "+6%", "+8%", "+10%" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

		/// <summary>
		/// Value 5 is the middle step, shown as "+0%".
		/// </summary>
		public override int DefaultValue{get{return (int)enumedValueList.Contrast_0Percent;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(ContrastParameter parameter)
		{
			return parameter.ToString();
		}
		#endregion		
	}     
}
