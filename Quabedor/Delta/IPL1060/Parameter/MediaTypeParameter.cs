// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/MediaTypeParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    public class MediaTypeParameter : EnumeratedBaseParameter
    {
        #region member variables
        /// <summary>
        /// Ordinals map to printer text at the same index: GAP, MARK, CONTINUOUS.
        /// </summary>
        public enum enumedValueList { GAP, MARK, CONTINUOUS };
        private string[] _printerValues = { "GAP", "MARK", "CONTINUOUS" };
        #endregion
        #region methods
        public MediaTypeParameter() { }
        public MediaTypeParameter(int expression) : base(expression) { }
        public MediaTypeParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator MediaTypeParameter(enumedValueList enumValue)
        {
            return new MediaTypeParameter((int)enumValue);
        }

        public static implicit operator MediaTypeParameter(string enumValueName)
        {
            return new MediaTypeParameter(enumValueName);
        }

        public static implicit operator string(MediaTypeParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return (int)enumedValueList.GAP; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
