
/*
 * Subclasses PB21OptionSet, adding only a public parameterless constructor.
 */
namespace Quabedor.AlnoVik.FP1240.Configuration.Option
{
    public class PB22OptionSet : PB21OptionSet
    {
        /// <summary>
        /// Runs just the implicit base() call.
        /// </summary>
        public PB22OptionSet()
        {

        }
    }
}
