namespace Quabedor.AlnoVik.FP1240.Configuration.Option
{
    /// <summary>
    /// The same memory module as the Carnival printers use, detected the same way; declared here so
    /// that this model's option sets offer it among their own options.
    /// </summary>
    public class FlashNand64 : Quabedor.Carnival.FP1120.Configuration.Option.FlashNand64
    {
    }
}
