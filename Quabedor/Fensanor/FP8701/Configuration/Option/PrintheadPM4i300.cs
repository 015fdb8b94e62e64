
/*
 * Offered by PM4iOptionSet.GetSupportedOptions; overrides only the minimum print speed, which is
 * 50.
 */
namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
	public class PrintheadPM4i300 : Quabedor.Fensanor.FP860.Configuration.Option.PrintheadPM4i300
	{
        #region Properties

        public override int PrintSpeedMin
        {
            get { return 50; }
        }

		#endregion
	}
}
