/*
 * Declares an integer configuration parameter with a default of 0, an allowed range of 0 to 10000
 * and a read-only flag. Value parsing, range handling and ToString come from IntegerParameterBase.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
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
            get
            {
                return 0;
            }
        }

        public override int MinValue
        {
            get { return 0; }
        }

        public override int MaxValue
        {
            get { return 10000; }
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
        /// The conversion calls ToString on the parameter, so converting a null reference throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator string(SpeedParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
