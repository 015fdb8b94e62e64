/*
 * Alert setting whose only own content is its default string, disabled,10,occurrences,Warning -
 * Odometer1; construction from text and ToString are inherited from AlertParameterBase.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AlertOdometerCount1Parameter : AlertParameterBase
    {
        public AlertOdometerCount1Parameter()
        {
        }
        public AlertOdometerCount1Parameter( string expression ) : base( expression )
        {
        }
        /// <summary>
        /// The second field is 10 here, while the other alert defaults in this group use 1.
        /// </summary>
        public override string DefaultValue { get { return "disabled,10,occurrences,Warning - Odometer1"; } }

        public static implicit operator string( AlertOdometerCount1Parameter parameter )
        {
            return parameter.ToString();
        }
    }
}
