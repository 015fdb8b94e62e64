using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    //   OPEN, SHARED

    public class AuthenticationWithoutAutoParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Authentication choice without an automatic option. It uses the printer words directly,
        /// and the order differs from AuthenticationParameter.
        /// </summary>
        public AuthenticationWithoutAutoParameter()
        {
        }

        public AuthenticationWithoutAutoParameter(int expression)
            : base(expression)
        {
        }

        public AuthenticationWithoutAutoParameter(string expression)
            : base(expression)
        {
        }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        /// <summary>
        /// SHARED is entry 0 and OPEN is entry 1, the reverse of AuthenticationParameter. The
        /// values 0 and 1 therefore do not mean the same thing in these two classes.
        /// </summary>
        string[] _printerValues = new string[] { "SHARED", "OPEN" };

        public enum enumedValueList
        {
            SHARED = 0,
            OPEN = 1,
        }

        public override int DefaultValue
        {
            // SHARED is the default.
            get { return (int)enumedValueList.SHARED; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(AuthenticationWithoutAutoParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
