// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/PwrupEmulationParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// The enum names replace the printer's hyphens with underscores; the position in each list,
    /// not the name, ties the two together.
    /// </summary>
    public class PwrupEmulationParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { Emulation_NONE, Emulation_86XX_10MIL, Emulation_86XX_15MIL };
        private string[] _printerValues = { "NONE", "86XX-10MIL", "86XX-15MIL" };
        #endregion
        #region methods
        public PwrupEmulationParameter() { }
        public PwrupEmulationParameter(int expression) : base(expression) { }
        public PwrupEmulationParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator PwrupEmulationParameter(enumedValueList enumValue)
        {
            return new PwrupEmulationParameter((int)enumValue);
        }

        public static implicit operator PwrupEmulationParameter(string enumValueName)
        {
            return new PwrupEmulationParameter(enumValueName);
        }

        public static implicit operator string(PwrupEmulationParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 0, which is "NONE".
            get { return (int)enumedValueList.Emulation_NONE; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
