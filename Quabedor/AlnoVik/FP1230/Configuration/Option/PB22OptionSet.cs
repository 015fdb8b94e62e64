/*
 * PB22OptionSet adds no members of its own and inherits everything from PB21OptionSet.
 */
using Quabedor.AlnoVik.FP1240.Configuration.Option;

namespace Quabedor.AlnoVik.FP1230.Configuration.Option
{
    public class PB22OptionSet : PB21OptionSet
    {
        /// <summary>
        /// The empty body still runs the PB21OptionSet parameterless constructor.
        /// </summary>
        public PB22OptionSet()
        {
        }
    }
}
