/*
 * Represents label retract as Disable or Enable, written to the printer as "0" or "1" by position.
 * Unlike most enumerated parameters here, DefaultValue is stored per instance and follows the
 * value given to the constructor.
 */
using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class LabelRetractParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { Disable, Enable };
        /// <summary>
        /// Field initializers run before the base constructor, so this holds Enable while the base
        /// constructor runs; only the parameterless constructor leaves it at Enable afterwards.
        /// </summary>
        private int _defaultValue = (int)enumedValueList.Enable;
        private string[] _printerValues = { "0", "1" };
        #endregion
        #region methods
        public LabelRetractParameter() { }
        public LabelRetractParameter(int expression) : base(expression) { this._defaultValue = expression; }
        /// <summary>
        /// The default is taken from GetEnumValue's result for the text, after the base constructor
        /// has finished.
        /// </summary>
        public LabelRetractParameter(string expression) : base(expression) { this._defaultValue = GetEnumValue(expression); }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator LabelRetractParameter(enumedValueList enumValue)
        {
            return new LabelRetractParameter((int)enumValue);
        }

        public static implicit operator LabelRetractParameter(string enumValueName)
        {
            return new LabelRetractParameter(enumValueName);
        }

        public static implicit operator string(LabelRetractParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return this._defaultValue; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
