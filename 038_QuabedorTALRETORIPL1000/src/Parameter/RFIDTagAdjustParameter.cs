/*
 * Integer parameter that accepts -32000 through 32000 with a default of 0, so the default sits in
 * the middle of a range symmetric about zero. The constructors only forward to the base.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class RFIDTagAdjustParameter : IntegerBaseParameter
    {
        public RFIDTagAdjustParameter()
            : base()
        {
        }

        public RFIDTagAdjustParameter(int expression)
            : base(expression)
        {
        }

        public RFIDTagAdjustParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get { return 0; }
        }
        public override int MinValue
        {
            get { return -32000; }
        }
        public override int MaxValue
        {
            get { return 32000; }
        }
    }
}
