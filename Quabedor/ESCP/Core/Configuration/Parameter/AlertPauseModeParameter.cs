/*
 * Alert setting with the default disabled,1,occurrences,Pause Mode; its text constructor and
 * ToString both come from AlertParameterBase.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AlertPauseModeParameter : AlertParameterBase
    {
        public AlertPauseModeParameter()
        {
        }
        public AlertPauseModeParameter( string expression ) : base( expression )
        {
        }
        public override string DefaultValue { get { return "disabled,1,occurrences,Pause Mode"; } }

        public static implicit operator string( AlertPauseModeParameter parameter )
        {
            return parameter.ToString();
        }
    }
}
