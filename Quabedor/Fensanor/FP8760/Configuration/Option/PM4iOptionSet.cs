namespace Quabedor.Fensanor.FP8760.Configuration.Option
{
    /// <summary>
    /// PM4i option set for 8.76.0 firmware: the FP8740 options and parameter rules, unchanged.
    /// </summary>
    public class PM4iOptionSet : FP8740.Configuration.Option.PM4iOptionSet
    {
        public PM4iOptionSet()
            : base()
        {
        }
    }
}
