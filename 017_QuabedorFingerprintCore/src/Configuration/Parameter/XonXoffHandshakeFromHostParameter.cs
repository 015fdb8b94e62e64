/*
 * Keeps the XonXoffHandshakeFromHost setting as a two-state enumerated parameter. The enum
 * supplies the numeric values, and the private array supplies the printer's text for each one.
 * Both reach EnumeratedParameterBase through the two overrides.
 */
using System;
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    public class XonXoffHandshakeFromHostParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            XonXoffHandshakeFromHost_DISABLE = 0,
            XonXoffHandshakeFromHost_ENABLE = 1            
        }

        public XonXoffHandshakeFromHostParameter() : base() { }
        public XonXoffHandshakeFromHostParameter(int expression) : base(expression) { }
        public XonXoffHandshakeFromHostParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }
        /// <summary>
        /// The position in this array matches the enum value: index 0 is "DISABLE" for value 0 and
        /// index 1 is "ENABLE" for value 1. Keep the entries in enum order.
        /// </summary>
        private string[] _printerValues = { "DISABLE", "ENABLE" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        /// <summary>
        /// The literal 0 is XonXoffHandshakeFromHost_DISABLE, so the default is disabled.
        /// </summary>
        public override int DefaultValue { get { return 0; } }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        #region Operators
        /// <summary>
        /// Lets an instance be used where a string is expected, through ToString; a null instance
        /// throws NullReferenceException.
        /// </summary>
        public static implicit operator string(XonXoffHandshakeFromHostParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion		
    }
}
