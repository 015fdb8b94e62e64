/*
 * Applies the same PAC rule as the PB50 option set: the base rules run first, then all five PAC
 * parameters follow IsWlanActive.
 */
namespace Quabedor.Carnival.FP1152.Configuration.Option
{
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    public class PB51OptionSet : FP1150.Configuration.Option.PB51OptionSet
    {
        public PB51OptionSet() { }

        public override void ManageParameters(ParameterCol parameters)
        {
            // The base runs first so this override sets the PAC flags last; unlike the PB50
            // version, exceptions pass through unwrapped.
            base.ManageParameters(parameters);
            bool enable = false;
            enable = IsWlanActive;
            parameters.PACAction.Active = enable;
            parameters.PACPath.Active = enable;
            parameters.PACPassword.Active = enable;
            parameters.PACName.Active = enable;
            parameters.PACValidation.Active = enable;
        }
    }
}
