/*
 * Declares an integer parameter with default 0 and bounds from -30 to 30, so the default sits
 * midway and negative values are allowed. Its constructors pass an int or string expression
 * straight to IntegerBaseParameter.
 */
namespace Quabedor.Carnival.IPL1152.Parameter
{
    public class LabelRestPointParameter : IntegerBaseParameter
    {
        /// <summary>
        /// Adds nothing of its own, so setup is left to the base class's parameterless constructor,
        /// which C# calls implicitly.
        /// </summary>
        public LabelRestPointParameter()
        {
        }

        public LabelRestPointParameter(int expression)
            : base(expression)
        {
        }

        public LabelRestPointParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get
            {
                return 0;
            }
        }

        public override int MinValue
        {
            get
            {
                return -30;
            }
        }

        public override int MaxValue
        {
            get
            {
                return 30;
            }
        }
    }

}
