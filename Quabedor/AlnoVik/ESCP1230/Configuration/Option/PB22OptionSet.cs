namespace Quabedor.AlnoVik.ESCP1230.Configuration.Option
{
    /// <summary>
    /// Specific class to manage PB22 optionsets.
    /// </summary>
    public class PB22OptionSet : PB21OptionSet
    {
        /// <summary>
        /// The base constructor sets up the same holders and fixed parts.
        /// </summary>
        public PB22OptionSet()
        {			
        }

        protected override string Model
        {
            get
            {
                return "PB22";
            }
        }
    }
}
