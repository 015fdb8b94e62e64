namespace Quabedor.Fensanor.FP8760.Configuration.Option
{
    /// <summary>
    /// PX4i option set for 8.76.0 firmware: the FP8740 options and parameter rules, unchanged.
    /// </summary>
    public class PX4iOptionSet : FP8740.Configuration.Option.PX4iOptionSet
    {
        public PX4iOptionSet()
            : base()
        {
        }
    }
}
