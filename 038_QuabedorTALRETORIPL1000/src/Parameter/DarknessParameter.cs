/*
 * Holds an integer darkness offset from -10 to 10, with 0 as the default. The bounds are fixed
 * because they have no setters.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class DarknessParameter : IntegerBaseParameter
    {
        public DarknessParameter() { }
        public DarknessParameter(int expression) : base(expression) { }
        public DarknessParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 0; }
        }
        public override int MinValue
        {
            get { return -10; }
        }
        public override int MaxValue
        {
            get { return 10; }
        }
    }
}
