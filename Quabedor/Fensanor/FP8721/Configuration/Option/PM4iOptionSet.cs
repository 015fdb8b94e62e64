namespace Quabedor.Fensanor.FP8721.Configuration.Option
{
    /// <summary>
    /// PM4i option set for 8.72.1 firmware: the FP8720 options and parameter rules, unchanged.
    /// </summary>
    public class PM4iOptionSet : FP8720.Configuration.Option.PM4iOptionSet
    {
        public PM4iOptionSet()
            : base()
        {
        }
    }
}
