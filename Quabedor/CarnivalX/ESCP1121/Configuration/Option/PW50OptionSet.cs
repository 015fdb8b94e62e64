namespace Quabedor.CarnivalX.ESCP1121.Configuration.Option
{
    /// <summary>
    /// Specific class to manage PW50 optionsets.
    /// </summary>
    public class PW50OptionSet : PB50OptionSet
    {
        /// <summary>
        /// The base constructor sets up the same holders and fixed parts.
        /// </summary>
        public PW50OptionSet()
        {			
        }

        protected override string Model
        {
            get
            {
                return "PW50";
            }
        }
    }
}
