/*
 * Reuses the PB50 option set unchanged, except that its Model property reports PW50 instead.
 */
namespace Quabedor.Carnival.ESCP1132.Configuration.Option
{
    public class PW50OptionSet : PB50OptionSet
    {
        protected override string Model
        {
            get { return "PW50"; }
        }

        public PW50OptionSet()
            : base()
        {
        }
    }
}
