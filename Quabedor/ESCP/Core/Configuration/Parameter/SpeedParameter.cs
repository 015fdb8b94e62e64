/*
 * Defines a read-only integer setting. It gives IntegerParameterBase a range of 0 to 54 and a
 * default of 0, marks the value as not protected, and converts to a string through ToString.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class SpeedParameter : IntegerParameterBase
    {
        public SpeedParameter() : base()
        {
        }

        public SpeedParameter(int expression)
            : base(expression)
        {
        }

        public SpeedParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            // The default, 0, is also the bottom of the range, so it lies inside MinValue and
            // MaxValue.
            get { return 0; }
        }

        public override int MinValue
        {
            get { return 0; }
        }

        public override int MaxValue
        {
            get { return 54; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly 
        {
            get { return true; }
        }
                
        public static implicit operator string(SpeedParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
