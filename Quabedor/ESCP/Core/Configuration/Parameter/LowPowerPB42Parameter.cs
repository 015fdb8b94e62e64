/*
 * A double-valued configuration parameter with default 7.2 and limits 6.6 to 7.6, reported as
 * neither protected nor read-only. Its constructors pass an int, a string or nothing to the base
 * class, and both ToString and the implicit string conversion print the value with one decimal
 * place.
 */
using System;
using System.Globalization;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class LowPowerPB42Parameter : DoubleParameterBase
    {
        #region Constructors

        public LowPowerPB42Parameter()
            : base()
        { }

        /// <summary>
        /// The int is widened to double before the base sees it, so 7 becomes 7.0.
        /// </summary>
        public LowPowerPB42Parameter(int expression)
            : base((double)expression)
        { }

        public LowPowerPB42Parameter(string expression)
            : base(expression)
        { }

        #endregion

        public override double DefaultValue
        {
            get
            {
                return 7.2d;
            }
        }

        public override double MinValue
        {
            get
            {
                return 6.6d;
            }
        }

        public override double MaxValue
        {
            get
            {
                return 7.6d;
            }
        }

#region Overrides IParameter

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

#endregion

        #region Static Methods

        /// <summary>
        /// A null parameter throws NullReferenceException here, because ToString is called on it.
        /// </summary>
        public static implicit operator string(LowPowerPB42Parameter parameter)
        {
            return parameter.ToString();
        }

        #endregion

        #region Overrides of Object

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // "#0.0" always gives at least one integer digit and exactly one decimal (0.5 gives
            // "0.5", 7.24 gives "7.2"), and the invariant culture keeps '.' as the separator
            // regardless of locale.
            return Value.ToString("#0.0", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
