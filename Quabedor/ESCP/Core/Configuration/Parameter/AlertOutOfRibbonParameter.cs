/*
 * Alert setting whose default, disabled,1,occurrences,Error - Out of Ribbon, is its only own
 * content; the string constructor passes its text to AlertParameterBase.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AlertOutOfRibbonParameter : AlertParameterBase
    {
        public AlertOutOfRibbonParameter()
        {
        }
        public AlertOutOfRibbonParameter( string expression ) : base( expression )
        {
        }
        public override string DefaultValue { get { return "disabled,1,occurrences,Error - Out of Ribbon"; } }

        public static implicit operator string( AlertOutOfRibbonParameter parameter )
        {
            return parameter.ToString();
        }
    }
}
