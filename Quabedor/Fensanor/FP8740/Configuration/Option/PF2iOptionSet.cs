/*
 * Tunes a parameter collection: the inherited ManageParameters runs first, then both roaming
 * parameters are overwritten, so these settings replace whatever the base chose.
 */
namespace Quabedor.Fensanor.FP8740.Configuration.Option
{
    public class PF2iOptionSet : FP8721.Configuration.Option.PF2iOptionSet
    {
        public PF2iOptionSet()
            : base()
        {
        }


        public override void ManageParameters(Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
        {
            try
            {
                base.ManageParameters(parameters);

                parameters.RoamingWithoutRoamingOff.Active = false;
                parameters.Roaming.Active = this.IsWlanActive;
            }
            catch (System.Exception x)
            {
                // Failures, including the base call's, surface as ApplicationException carrying
                // only the original text.
                throw new System.ApplicationException(string.Format("Error\n{0}", x.ToString()));
            }
        }
    }
}
