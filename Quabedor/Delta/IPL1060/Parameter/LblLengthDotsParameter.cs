// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/LblLengthDotsParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Holds an integer label length in dots from 0 to 9999, defaulting to 1200. All limits are fixed
 * getters with no setters.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
    public class LblLengthDotsParameter : IntegerBaseParameter
    {
        public LblLengthDotsParameter() { }
        public LblLengthDotsParameter(int expression) : base(expression) { }
        public LblLengthDotsParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 1200; }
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
