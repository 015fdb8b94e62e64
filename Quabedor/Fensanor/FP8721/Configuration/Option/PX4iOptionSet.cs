namespace Quabedor.Fensanor.FP8721.Configuration.Option
{
    /// <summary>
    /// PX4i option set for 8.72.1 firmware: the FP8720 options and parameter rules, unchanged.
    /// </summary>
    public class PX4iOptionSet : FP8720.Configuration.Option.PX4iOptionSet
    {
        public PX4iOptionSet()
            : base()
        {
        }
    }
}
