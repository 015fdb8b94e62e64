/*
 * Alert setting adding only its default, disabled,1,occurrences,Warning - Ribbon Low, to
 * AlertParameterBase; the string constructor forwards the text unchanged.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AlertRibbonLowParameter : AlertParameterBase
    {
        public AlertRibbonLowParameter()
        {
        }
        public AlertRibbonLowParameter( string expression ) : base( expression )
        {
        }
        public override string DefaultValue { get { return "disabled,1,occurrences,Warning - Ribbon Low"; } }

        public static implicit operator string( AlertRibbonLowParameter parameter )
        {
            return parameter.ToString();
        }
    }
}
