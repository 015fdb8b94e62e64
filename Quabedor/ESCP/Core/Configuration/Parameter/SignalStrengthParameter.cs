/*
 * Defines a read-only integer setting. It hands IntegerParameterBase a range of 0 to 100 and a
 * default of 0, marks the value as not protected, and converts to a string through ToString.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class SignalStrengthParameter : IntegerParameterBase
    {
        public SignalStrengthParameter()
            : base()
        {
        }

        public SignalStrengthParameter(int expression)
            : base(expression)
        {
        }

        public SignalStrengthParameter(string expression)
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
            get { return 100; }
        }


        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            // Unlike the writable settings in this folder, such as SsidParameter, this value is
            // flagged read-only.
            get { return true; }
        }

        public static implicit operator string(SignalStrengthParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
