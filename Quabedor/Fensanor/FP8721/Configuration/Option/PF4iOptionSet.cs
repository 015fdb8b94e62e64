namespace Quabedor.Fensanor.FP8721.Configuration.Option
{
    /// <summary>
    /// PF4i option set for 8.72.1 firmware: the FP8720 options and parameter rules, unchanged.
    /// </summary>
    public class PF4iOptionSet : FP8720.Configuration.Option.PF4iOptionSet
    {
        public PF4iOptionSet()
            : base()
        {
        }
    }
}
