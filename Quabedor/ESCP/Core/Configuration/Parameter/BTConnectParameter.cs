/*
 * Two-state switch like the other BT classes, except that its default is ENABLE (1), which sits at
 * the position of printer text Y and label Enable.
 */
using System;


namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class BTConnectParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            DISABLE = 0,
            ENABLE = 1,
        }

        /// <summary>
        /// Index 0 is N and index 1 is Y, matching DISABLE = 0 and ENABLE = 1. The presentation
        /// array below follows the same order.
        /// </summary>
        string[] _printerValues = new string[] 
        {
             "N",
             "Y",
        };

        string[] _presentationValues = new string[] 
        {
             "Disable",
             "Enable",
        };

        public BTConnectParameter()
        {
        }

        public BTConnectParameter(int expression)
            : base(expression)
        {
        }

        public BTConnectParameter(string expression)
            : base(expression)
        {
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public override int DefaultValue
        {
            // This default differs from BTAuthenticateParameter, BTEncryptParameter and
            // BTReserveParameter, whose defaults are DISABLE.
            get { return (int)enumedValueList.ENABLE; }
        }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(BTConnectParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
