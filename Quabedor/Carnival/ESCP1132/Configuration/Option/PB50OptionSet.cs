/*
 * Adds no members and inherits all PB50 option behaviour from the ESCP1130 option set.
 */
namespace Quabedor.Carnival.ESCP1132.Configuration.Option
{
    public class PB50OptionSet : Quabedor.Carnival.ESCP1130.Configuration.Option.PB50OptionSet
    {
        public PB50OptionSet() : base()
        {
        }
    }
}
