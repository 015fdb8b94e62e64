/*
 * Alert setting with default disabled,1,occurrences,Setup Mode; everything except that default is
 * inherited from AlertParameterBase.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AlertSetupModeParameter : AlertParameterBase
    {
        public AlertSetupModeParameter()
        {
        }
        public AlertSetupModeParameter( string expression ) : base( expression )
        {
        }
        public override string DefaultValue { get { return "disabled,1,occurrences,Setup Mode"; } }

        public static implicit operator string( AlertSetupModeParameter parameter )
        {
            return parameter.ToString();
        }
    }
}
