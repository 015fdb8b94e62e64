namespace Quabedor.Fensanor.FP8760.Configuration.Option
{
    /// <summary>
    /// PF4i option set for 8.76.0 firmware: the FP8740 options and parameter rules, unchanged.
    /// </summary>
    public class PF4iOptionSet : FP8740.Configuration.Option.PF4iOptionSet
    {
        public PF4iOptionSet()
            : base()
        {
        }
    }
}
