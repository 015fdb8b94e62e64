/*
 * Alert setting whose default is disabled,1,occurrences,Print Job Complete, in the same four-field
 * comma layout as the other alerts.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AlertPrintJobCompleteParameter : AlertParameterBase
    {
        public AlertPrintJobCompleteParameter()
        {
        }
        public AlertPrintJobCompleteParameter( string expression ) : base( expression )
        {
        }
        public override string DefaultValue { get { return "disabled,1,occurrences,Print Job Complete"; } }

        /// <summary>
        /// Conversion calls ToString, so a null parameter throws NullReferenceException.
        /// </summary>
        public static implicit operator string( AlertPrintJobCompleteParameter parameter )
        {
            return parameter.ToString();
        }
    }
}
