/*
 * Extends the option set this device inherits so that, after the base rules run, the five PAC
 * parameters are switched on or off together according to whether WLAN is active.
 */
namespace Quabedor.Carnival.FP1152.Configuration.Option
{
    using System;

    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;

    public class PB50OptionSet : FP1150.Configuration.Option.PB50OptionSet
    {
        public PB50OptionSet() { }

        public override void ManageParameters(ParameterCol parameters)
        {
            try
            {
                base.ManageParameters(parameters);
                // The false default is overwritten at once, so the PAC parameters end up active
                // exactly when IsWlanActive is true.
                bool enable = false;
                enable = IsWlanActive;
                parameters.PACAction.Active = enable;
                parameters.PACPath.Active = enable;
                parameters.PACPassword.Active = enable;
                parameters.PACName.Active = enable;
                parameters.PACValidation.Active = enable;
            }
            catch (Exception e)
            {
                // Any failure, including one from the base call, is rethrown as an
                // ApplicationException whose message holds the full text of the original
                // exception.
                throw new ApplicationException(string.Format("Error\n{0}", e.ToString()));
            }
        }
    }
}
