/*
 * Declares an integer parameter with default 832 and bounds 0 to 896, which puts the default 64
 * below the maximum. Int and string expressions are forwarded unchanged to IntegerBaseParameter.
 */
namespace Quabedor.Carnival.IPL1152.Parameter
{
    public class LblWidthDotsParameter : IntegerBaseParameter
    {
        /// <summary>
        /// Adds nothing of its own, so setup is left to the base class's parameterless constructor,
        /// which C# calls implicitly.
        /// </summary>
        public LblWidthDotsParameter()
        {
        }

        public LblWidthDotsParameter(int expression)
            : base(expression)
        {
        }

        public LblWidthDotsParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get
            {
                return 832;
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
                return 896;
            }
        }
    }

}
