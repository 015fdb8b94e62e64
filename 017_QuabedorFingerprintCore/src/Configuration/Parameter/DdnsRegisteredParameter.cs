/*
 * Keeps the DdnsRegistered flag as a two-state enumerated parameter. Numeric values come from the
 * enum and printer text from the array, and both are supplied to EnumeratedParameterBase.
 */
using System;
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class DdnsRegisteredParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			DdnsRegistered_NO = 0,
			DdnsRegistered_YES = 1			
		}

		public DdnsRegisteredParameter() : base() { }
		public DdnsRegisteredParameter(int expression) : base(expression) { }
		public DdnsRegisteredParameter(string expression) : base(expression) { }

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
        /// <summary>
        /// The entries follow the enum order: 0 is DdnsRegistered_NO, shown as "NO", and 1 is
        /// DdnsRegistered_YES, shown as "YES".
        /// </summary>
        private string[] _printerValues = { "NO", "YES" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

		/// <summary>
		/// Starts at 0, the NO member.
		/// </summary>
		public override int DefaultValue{get{return 0;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(DdnsRegisteredParameter parameter)
		{
			return parameter.ToString();
		}
		#endregion		
	}     
}
