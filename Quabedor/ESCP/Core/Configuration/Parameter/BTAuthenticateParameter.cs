/*
 * Two-state switch in which member 0, DISABLE, pairs with printer text N and label Disable, and
 * member 1, ENABLE, pairs with Y and Enable. DISABLE is the default.
 */
using System;


namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class BTAuthenticateParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            DISABLE = 0,
            ENABLE = 1,
        }

        /// <summary>
        /// Single letters in enum order, N at 0 and Y at 1, parallel to _presentationValues. Keep
        /// all three lists the same length and order.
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

        public BTAuthenticateParameter()
        {
        }

        public BTAuthenticateParameter(int expression)
            : base(expression)
        {
        }

        public BTAuthenticateParameter(string expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Unlike AlertNotificationMethodParameter, this class supplies readable labels separate
        /// from the printer letters.
        /// </summary>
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
            get { return (int)enumedValueList.DISABLE; }
        }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(BTAuthenticateParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
