/*
 * Integer parameter with a range of 0 through 10 and a default of 0. The three constructors
 * forward unchanged to IntegerBaseParameter, and this class sets only the range and the default.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class RFIDRetriesParameter : IntegerBaseParameter
    {
        public RFIDRetriesParameter()
            : base()
        {
        }

        public RFIDRetriesParameter(int expression)
            : base(expression)
        {
        }

        public RFIDRetriesParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override int MinValue
        {
            get { return 0; }
        }

        public override int MaxValue
        {
            get { return 10; }
        }
    }
}
