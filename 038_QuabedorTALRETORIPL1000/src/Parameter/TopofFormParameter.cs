/*
 * Integer parameter that accepts -10 through 4000 with a default of 20, and the constructors only
 * forward to IntegerBaseParameter.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class TopofFormParameter : IntegerBaseParameter
    {
        public TopofFormParameter()
            : base()
        {
        }

        public TopofFormParameter(int expression)
            : base(expression)
        {
        }

        public TopofFormParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get { return 20; }
        }

        public override int MinValue
        {
            // The lower bound is negative, so callers must allow signed values here.
            get { return -10; }
        }

        public override int MaxValue
        {
            get { return 4000; }
        }
    }
}
