/*
 * Declares an integer parameter with default 1200 and bounds 0 to 9999, the widest range among
 * these parameters. Its constructors forward an int or string expression unchanged to
 * IntegerBaseParameter.
 */
namespace Quabedor.Carnival.IPL1152.Parameter
{
    public class LblLengthDotsParameter : IntegerBaseParameter
    {
        public LblLengthDotsParameter()
        {
        }

        public LblLengthDotsParameter(int expression)
            : base(expression)
        {
        }

        public LblLengthDotsParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get
            {
                return 1200;
            }
        }

        public override int MinValue
        {
            get
            {
                return 0;
            }
        }

        public override int MaxValue
        {
            get
            {
                // 9999 is the largest four-digit number, so every value from 0 to this maximum
                // fits in four decimal digits.
                return 9999;
            }
        }
    }

}
