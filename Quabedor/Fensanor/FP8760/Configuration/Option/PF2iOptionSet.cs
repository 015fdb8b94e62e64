namespace Quabedor.Fensanor.FP8760.Configuration.Option
{
    /// <summary>
    /// PF2i option set for 8.76.0 firmware: the FP8740 options and parameter rules, unchanged.
    /// </summary>
    public class PF2iOptionSet : FP8740.Configuration.Option.PF2iOptionSet
    {
        public PF2iOptionSet()
            : base()
        {
        }
    }
}
