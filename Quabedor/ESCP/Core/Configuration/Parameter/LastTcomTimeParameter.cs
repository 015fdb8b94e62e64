/*
 * Editable text setting with an empty default and an empty ValidateExp. Unlike the battery voltage
 * readings, its ReadOnly override returns false.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class LastTcomTimeParameter : StringParameterBase
    {
        public LastTcomTimeParameter()
        {
        }
        public LastTcomTimeParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return ""; }
        }
        public override string ValidateExp
        {
            get { return ""; }
        }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        /// <summary>
        /// Conversion calls ToString, so a null parameter throws NullReferenceException.
        /// </summary>
        public static implicit operator string(LastTcomTimeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
