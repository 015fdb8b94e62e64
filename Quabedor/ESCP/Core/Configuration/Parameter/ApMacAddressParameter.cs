namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    //Factory default: 00:00:00:00:00:00
    //Name	Read access point MAC address
    //Description	Reads the MAC address of the access point with which communication was performed last time.

    public class ApMacAddressParameter :	StringParameterBase
    {
        /// <summary>
        /// MAC address of the access point used most recently. It is read-only, with a default of
        /// six zero pairs separated by colons.
        /// </summary>
        public ApMacAddressParameter()
        {
        }
        public ApMacAddressParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return "00:00:00:00:00:00"; }
        }

        public override string ValidateExp
        {
            // Expects six two-character groups separated by colons. \w also accepts letters beyond
            // hex and underscore. The pattern has no anchors.
            get { return "[\\d\\w]{2}:[\\d\\w]{2}:[\\d\\w]{2}:[\\d\\w]{2}:[\\d\\w]{2}:[\\d\\w]{2}"; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(ApMacAddressParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
