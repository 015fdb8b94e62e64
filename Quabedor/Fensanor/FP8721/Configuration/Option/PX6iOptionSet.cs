namespace Quabedor.Fensanor.FP8721.Configuration.Option
{
    /// <summary>
    /// PX6i option set for 8.72.1 firmware: the FP8720 options and parameter rules, unchanged.
    /// </summary>
    public class PX6iOptionSet : FP8720.Configuration.Option.PX6iOptionSet
    {
        public PX6iOptionSet()
            : base()
        {
        }
    }
}
