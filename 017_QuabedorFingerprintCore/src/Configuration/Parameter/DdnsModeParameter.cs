/*
 * Keeps the DdnsMode setting as a three-state enumerated parameter. The enum gives the numbers 0
 * to 2, and the array gives the matching printer text, both supplied to EnumeratedParameterBase.
 */
using System;
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class DdnsModeParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			DdnsMode_DISABLE = 0,
			DdnsMode_ENABLE = 1,
			DdnsMode_TSIG = 2			
		}

		public DdnsModeParameter() : base() { }
		public DdnsModeParameter(int expression) : base(expression) { }
		public DdnsModeParameter(string expression) : base(expression) { }

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
        /// <summary>
        /// These are in enum order, so value 2, DdnsMode_TSIG, lines up with "TSIG" at index 2.
        /// </summary>
        private string[] _printerValues = { "DISABLE", "ENABLE", "TSIG" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

		/// <summary>
		/// 0 is DdnsMode_DISABLE.
		/// </summary>
		public override int DefaultValue{get{return 0;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		/// <summary>
		/// Converts an instance to a string through ToString.
		/// </summary>
		public static implicit operator string(DdnsModeParameter parameter)
		{
			return parameter.ToString();
		}
		#endregion		
	}     
}
