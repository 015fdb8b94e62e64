// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/PrintSpeedParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Holds an integer print speed bounded 2 through 6, defaulting to 4. Unlike the fixed bounds
 * elsewhere, both limits have setters.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
    public class PrintSpeedParameter : IntegerBaseParameter
    {
        /// <summary>
        /// The limits are per-instance fields, so changing them through MinValue or MaxValue
        /// affects only this object.
        /// </summary>
        private int _min = 2;
        private int _max = 6;

        public PrintSpeedParameter() { }
        public PrintSpeedParameter(int expression) : base(expression) { }
        public PrintSpeedParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 4; }
        }
        public override int MinValue
        {
            get { return _min; }
            set { _min = value; }
        }
        public override int MaxValue
        {
            get { return _max; }
            set { _max = value; }
        }
    }
}
