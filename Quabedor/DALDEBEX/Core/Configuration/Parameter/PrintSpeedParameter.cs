/*
 * Describes the printer's print speed as an enumerated setting with seven levels. Its overrides
 * give the base class the level enum and the matching printer text values, and the class also sets
 * the default level and leaves the setting editable.
 */
using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
    public class PrintSpeedParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            PrintSpeed_0,
            PrintSpeed_1,
            PrintSpeed_2,
            PrintSpeed_3,
            PrintSpeed_4,
            PrintSpeed_5,
            PrintSpeed_6
        }

        /// <summary>
        /// Index i pairs with enum member PrintSpeed_i, so PrintSpeed_4 maps to the printer text
        /// "4". This array and the enum must keep the same order and length.
        /// </summary>
        string[] _printerValues = new string[] 
        { 
            "0", "1", "2", "3", "4", "5", "6"
        };
        /// <summary>
        /// The default is index 3, which is PrintSpeed_3 and printer text "3".
        /// </summary>
        int _defaultValue = 3;

        #region Constructors

        public PrintSpeedParameter()
        {
        }
        public PrintSpeedParameter(int expression)
            : base(expression)
        {
        }

        public PrintSpeedParameter(string expression)
            : base(expression)
        {
        }
        #endregion //Constructors

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        /// <summary>
        /// This calls ToString on the parameter, so converting a null reference throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator string(PrintSpeedParameter parameter)
        {
            return parameter.ToString();
        }

        #region Properties

        public override int DefaultValue
        {
            get
            { return _defaultValue; }
            set
            { _defaultValue = value; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion //Properties
    }
}
