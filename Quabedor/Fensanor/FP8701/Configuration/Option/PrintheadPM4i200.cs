
/*
 * The printhead installed by PM4iOptionSet's constructor; its minimum print speed of 50 becomes
 * Printspeed.MinValue.
 */
namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
	public class PrintheadPM4i200 : Quabedor.Fensanor.FP860.Configuration.Option.PrintheadPM4i200
	{
        #region Properties

        public override int PrintSpeedMin
        {
            get { return 50; }
        }

		#endregion
	}
}
