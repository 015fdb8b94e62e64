/*
 * Decimal parameter with default 1.0 and declared bounds of 0.1 to 5.0, all taken from the
 * overrides below.
 */
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class
        ImageWidthParameter : DecimalBaseParameter
    {
        public ImageWidthParameter() { }
        public ImageWidthParameter(decimal expression) : base(expression) { }
        public ImageWidthParameter(string expression) : base(expression) { }

        public override decimal DefaultValue
        {
            get { return 1.0m; }
        }

        /// <summary>
        /// The bounds bracket the default: 0.1 &lt;= 1.0 &lt;= 5.0.
        /// </summary>
        public override decimal MinValue
        {
            get { return 0.1m; }
        }

        public override decimal MaxValue
        {
            get { return 5.0m; }
        }
    }
}
