/*
 * Numeric setting from 0 to 16.8 with default 13.5. Init assigns these limits after the
 * DoubleParameterBase constructor runs, and the value prints with one decimal.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class LowPowerParameter : DoubleParameterBase
    {
        public LowPowerParameter()
        {
            // base() already ran with all limits at 0, so Value stays 0 here even though Init sets
            // DefaultValue to 13.5; SetDefault moves it to 13.5.
            Init();
        }
        /// <summary>
        /// Init sets the limits before Value is assigned, so it is checked against the real
        /// limits.
        /// </summary>
        public LowPowerParameter(int expression)
            : base()
        {
            Init();
            Value = expression;
        }

        public LowPowerParameter(string expression)
            : base()
        {
            Init();
            FromString(expression);
        }

        private void Init()
        {
            DefaultValue = 13.5;
            MinValue = 0;
            MaxValue = 16.8;

        }

        public static implicit operator string(LowPowerParameter parameter)
        {
            return parameter.ToString();
        }

        public override string ToString()
        {
            // The format #0.0 with the invariant culture prints 13.5 as 13.5, 7 as 7.0 and 0 as
            // 0.0.
            return Value.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
