namespace Quabedor.Fensanor.FP8721.Configuration.Option
{
    /// <summary>
    /// PF2i option set for 8.72.1 firmware: the FP8720 options and parameter rules, unchanged.
    /// </summary>
    public class PF2iOptionSet : FP8720.Configuration.Option.PF2iOptionSet
    {
        public PF2iOptionSet()
            : base()
        {
        }
    }
}
