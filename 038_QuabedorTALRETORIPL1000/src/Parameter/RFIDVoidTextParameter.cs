/*
 * Text parameter built on StringBaseParameter that overrides only the default; unlike the integer
 * parameters, it has no int constructor.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class RFIDVoidTextParameter : StringBaseParameter
    {
        public RFIDVoidTextParameter()
            : base()
        {
        }

        public RFIDVoidTextParameter(string expression)
            : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return ""; }
        }
    }
}
