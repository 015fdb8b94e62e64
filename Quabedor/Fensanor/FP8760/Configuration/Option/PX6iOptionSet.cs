namespace Quabedor.Fensanor.FP8760.Configuration.Option
{
    /// <summary>
    /// PX6i option set for 8.76.0 firmware: the FP8740 options and parameter rules, unchanged.
    /// </summary>
    public class PX6iOptionSet : FP8740.Configuration.Option.PX6iOptionSet
    {
        public PX6iOptionSet()
            : base()
        {
        }
    }
}
