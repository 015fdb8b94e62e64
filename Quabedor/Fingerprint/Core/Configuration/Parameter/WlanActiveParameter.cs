/*
 * Declares a read-only integer parameter limited to 0 or 1, with a default of 1. Parsing and range
 * handling come from IntegerParameterBase.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    public class WlanActiveParameter : IntegerParameterBase
    {
        public WlanActiveParameter() : base()
        {
        }

        public WlanActiveParameter(int expression)
            : base(expression)
        {
		}
        public WlanActiveParameter(string expression)
            : base(expression)
		{
		}

        public override int DefaultValue
        {
            get
            {
                return 1;
            }
        }

        public override int MinValue
        {
            get { return 0; }
        }

        public override int MaxValue
        {
            // MinValue 0 and MaxValue 1 leave exactly two legal values.
            get { return 1; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// The conversion goes through ToString, so a null parameter throws NullReferenceException.
        /// </summary>
        public static implicit operator string(WlanActiveParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
