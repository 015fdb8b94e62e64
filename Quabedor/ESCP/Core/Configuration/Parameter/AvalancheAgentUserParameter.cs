/*
 * Editable text setting with an empty default and an empty ValidateExp; the string constructor
 * hands the raw text to StringParameterBase.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AvalancheAgentUserParameter : StringParameterBase
    {
        public AvalancheAgentUserParameter()
        {
        }
        public AvalancheAgentUserParameter(string expression) : base(expression)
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
        /// Returns ToString, so assigning a null parameter to a string variable throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator string(AvalancheAgentUserParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
