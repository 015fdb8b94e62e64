
/*
 * Same as the inherited PX6i200 printhead, except that the minimum print speed is 50.
 */
namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
	public class PrintheadPX6i200 : Quabedor.Fensanor.FP860.Configuration.Option.PrintheadPX6i200
	{
        #region Properties

        public override int PrintSpeedMin
        {
            get { return 50; }
        }

		#endregion
	}
}
