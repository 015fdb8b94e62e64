/*
 * Overrides the inherited PF2i 200 dpi print speed parameter so that its MinValue reads 50.
 * Everything else, including construction, is inherited unchanged.
 */
namespace Quabedor.Fensanor.FP8701.Configuration.Parameter
{
	public class Printspeed_PF2i200dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PF2i200dpiParameter
	{
        #region Properties

        public override int MinValue
        {
            get
            {
                return 50;
            }
        }

        #endregion
        #region Constructors

        public Printspeed_PF2i200dpiParameter()
        {
        }

        #endregion
    }
}
