
/*
 * Same as the inherited PF2i200 printhead, except that the minimum print speed is 50.
 */
namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
	public class PrintheadPF2i200 : Quabedor.Fensanor.FP860.Configuration.Option.PrintheadPF2i200
	{
		#region Properties

        public override int PrintSpeedMin
        {
            get { return 50; }
        }

		#endregion
	}
}
