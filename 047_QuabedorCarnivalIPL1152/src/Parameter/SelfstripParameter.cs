/*
 * Declares an integer parameter whose bounds admit only two values, 0 and 1, with 0 as the
 * default. Its constructors forward an int or string expression unchanged to IntegerBaseParameter.
 */
namespace Quabedor.Carnival.IPL1152.Parameter
{
    public class SelfstripParameter : IntegerBaseParameter
    {
        public SelfstripParameter()
        {
        }

        public SelfstripParameter(int expression)
            : base(expression)
        {
        }

        public SelfstripParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get
            {
                return 0;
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
                // With MinValue 0 and MaxValue 1, the default of 0 is also the lower bound.
                return 1;
            }
        }
    }

}
