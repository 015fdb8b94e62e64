/*
 * Reuses the inherited option handling and then sets the media type parameter's default to 4.
 * Because it is set after the base call, 4 is the value left in place.
 */
using Quabedor.Carnival.FP1130.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Carnival.FP1132.Configuration.Option
{
    public class PB51OptionSet : PB50OptionSet
    {
        public PB51OptionSet()
        {
        }

        public override void ManageParameters(ParameterCol parameters)
        {
            base.ManageParameters(parameters);
            ((IntegerParameterBase)parameters.MediaType).DefaultValue = 4;
        }
    }
}
