/*
 * Integer parameter limited to 0 through 1 with a default of 0. The constructors only forward to
 * IntegerBaseParameter, and the overrides set the range and the default.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class SelfstripParameter : IntegerBaseParameter
    {
        public SelfstripParameter()
            : base()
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
            get { return 0; }
        }

        public override int MinValue
        {
            get { return 0; }
        }
        public override int MaxValue
        {
            get { return 1; }
        }
    }
}
