// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LoginParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for SetupKeyParameter.
    /// </summary>
    public class SetupKeyParameter : EnumeratedBaseParameter
    {
        public SetupKeyParameter() : base() { }
        public SetupKeyParameter(int expression) : base(expression) { }
        public SetupKeyParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            SetupKey_On,
            SetupKey_Off
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.SetupKey_On; }
        }
        /// <summary>
        /// SetupKey_On is index 0, so the default text form is "ON".
        /// </summary>
        private string[] _printerValues = { "ON", "OFF" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }
        
        public static implicit operator String(SetupKeyParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
