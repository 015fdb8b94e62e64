/*
 * Extends the PB50 option set above without adding or overriding anything.
 */
namespace Quabedor.Carnival.ESCP1132.Configuration.Option
{
    public class PB51OptionSet : PB50OptionSet
    {
        public PB51OptionSet() : base()
        {
        }
    }
}
