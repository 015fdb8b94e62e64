/*
 * Holds an integer end-of-print skip distance from 0 to 9999, defaulting to 0. All three limits
 * are fixed getters with no setters.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class EndofprintskipdistanceParameter : IntegerBaseParameter
    {
        public EndofprintskipdistanceParameter() { }
        public EndofprintskipdistanceParameter(int expression) : base(expression) { }
        public EndofprintskipdistanceParameter(string expression) : base(expression) { }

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
            get { return 9999; }
        }
    }
}
