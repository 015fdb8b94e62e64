/*
 * Keeps the XonXoffHandshakeToHost setting as a two-state enumerated parameter. Its enum values
 * and its printer strings are handed to EnumeratedParameterBase through the two overrides.
 */
using System;
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class XonXoffHandshakeToHostParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			XonXoffHandshakeToHost_DISABLE = 0,
			XonXoffHandshakeToHost_ENABLE = 1			
		}

		public XonXoffHandshakeToHostParameter() : base() { }
		public XonXoffHandshakeToHostParameter(int expression) : base(expression) { }
		public XonXoffHandshakeToHostParameter(string expression) : base(expression) { }

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
        /// <summary>
        /// The index equals the enum value, so 0 gives "DISABLE" and 1 gives "ENABLE". Reordering
        /// the entries would pair each value with the other's text.
        /// </summary>
        private string[] _printerValues = { "DISABLE", "ENABLE" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

		/// <summary>
		/// The enum member is cast to int, which gives 0.
		/// </summary>
		public override int DefaultValue{get{return (int)enumedValueList.XonXoffHandshakeToHost_DISABLE;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(XonXoffHandshakeToHostParameter parameter)
		{
			return parameter.ToString();
		}
		#endregion		
	}     
}
