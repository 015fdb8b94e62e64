/*
 * Holds an integer label rest point offset from -30 to 30, defaulting to 0. The bounds are fixed
 * getters without setters.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class LabelRestPointParameter : IntegerBaseParameter
    {
        public LabelRestPointParameter() { }
        public LabelRestPointParameter(int expression) : base(expression) { }
        public LabelRestPointParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 0; }
        }
        public override int MinValue
        {
            get { return -30; }
        }
        public override int MaxValue
        {
            get { return 30; }
        }
    }
}
