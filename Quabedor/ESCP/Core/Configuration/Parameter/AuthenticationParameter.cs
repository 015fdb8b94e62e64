using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    //   OPEN, SHARED, AUTO

    public class AuthenticationParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Authentication type. The printer sends "0", "1" or "2", and the user sees OPEN, SHARED
        /// or AUTO at the same position.
        /// </summary>
        public AuthenticationParameter()
        {
        }

        public AuthenticationParameter(int expression)
            : base(expression)
        {
        }

        public AuthenticationParameter(string expression)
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

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        /// <summary>
        /// The printer digits and the presentation names are paired by index and follow the enum
        /// order, for example "2" with "AUTO".
        /// </summary>
        string[] _printerValues = new string[] { "0", "1", "2" };
        string[] _presentationValues = new string[] { "OPEN", "SHARED", "AUTO" };

        public enum enumedValueList
        {
            OPEN = 0,
            SHARED = 1,
            AUTO = 2,
        }

        public override int DefaultValue
        {
            // The default is AUTO, the last entry.
            get { return (int)enumedValueList.AUTO; }
        }

        public override bool Protected
        {
            get { return false; }
        }

		public override bool ReadOnly
		{
			get { return false; }
		}

        public static implicit operator string(AuthenticationParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
