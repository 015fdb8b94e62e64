// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/BaudrateParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Enum order must match _printerValues index for index; the enum ordinal selects the printer
    /// string.
    /// </summary>
    public class BaudrateParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { Baudrate_1200, Baudrate_2400, Baudrate_4800, Baudrate_9600, Baudrate_19200, Baudrate_38400, Baudrate_57600, Baudrate_115200 };
        /// <summary>
        /// Values are kept as text because they are sent and matched as strings.
        /// </summary>
        private string[] _printerValues = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
        #endregion
        #region methods
        public BaudrateParameter() { }
        public BaudrateParameter(int expression) : base(expression) { }
        public BaudrateParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator BaudrateParameter(enumedValueList enumValue)
        {
            return new BaudrateParameter((int)enumValue);
        }

        /// <summary>
        /// Unlike the other types, this conversion goes through FromString on a default instance
        /// instead of the string constructor.
        /// </summary>
        public static implicit operator BaudrateParameter(string printerValue)
        {
            BaudrateParameter parameter = new BaudrateParameter();
            parameter.FromString(printerValue);
            return parameter;
        }

        public static implicit operator String(BaudrateParameter baudrateParameter)
        {
            return baudrateParameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return (int)enumedValueList.Baudrate_9600; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
