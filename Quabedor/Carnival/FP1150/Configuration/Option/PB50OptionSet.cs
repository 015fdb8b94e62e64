namespace Quabedor.Carnival.FP1150.Configuration.Option
{
    /// <summary>
    /// PB50 option set for 11.5.0 firmware: the options and parameter rules of FP1130.Configuration.Option.PB50OptionSet, unchanged.
    /// </summary>
    public class PB50OptionSet : FP1130.Configuration.Option.PB50OptionSet
    {
        public PB50OptionSet()
        {
        }
    }
}
