namespace Quabedor.Carnival.FP1150.Configuration.Option
{
    /// <summary>
    /// PB51 option set for 11.5.0 firmware: the options and parameter rules of FP1132.Configuration.Option.PB51OptionSet, unchanged.
    /// </summary>
    public class PB51OptionSet : FP1132.Configuration.Option.PB51OptionSet
    {
        public PB51OptionSet()
        {
        }
    }
}
