/*
 * Defines the on/off clip default setting as an enumerated parameter. The base class receives the
 * enum type and a parallel array of printer strings, so enum value 0 pairs with "OFF" and value 1
 * pairs with "ON". The setting starts as OFF and is neither protected nor read-only.
 */
using System;

namespace Quabedor.Fensanor.FP8710.Configuration.Parameter
{
    public class ClipDefaultParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.EnumeratedParameterBase
    {
        #region Fields (1)

        /// <summary>
        /// The array is indexed by enum value, so its order must match enumedValueList; a new enum
        /// value needs its string at the same position.
        /// </summary>
        private string[] _printerValues = new string[] { "OFF", "ON" };

        #endregion Fields

        #region Constructors (3)

        public ClipDefaultParameter()
            : base()
        {
        }

        public ClipDefaultParameter(int expression)
            : base(expression)
        {
        }

        public ClipDefaultParameter(string expression)
            : base(expression)
        {
        }

        #endregion Constructors

        #region Enums (1)

        public enum enumedValueList
        {
            OFF = 0,
            ON = 1
        }

        #endregion Enums

        #region Methods (3)

        // Public Methods (1) 

        public static implicit operator string(ClipDefaultParameter parameter)
        {
            // Lets the parameter be used where a string is expected. A null parameter throws
            // NullReferenceException here.
            return parameter.ToString();
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion Methods

        #region Properties (3)

        public override int DefaultValue
        {
            get
            {
                // The default is OFF, which is index 0 in the printer value array.
                return (int)enumedValueList.OFF;
            }
        }

        public override bool Protected
        {
            get
            {
                return false;
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        #endregion Properties
    }
}
