/*
 * Swaps the signed number in the TAGADJUST entry for PropertyValue, writing the tag and the comma
 * back.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RfidTagAdjustParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public RfidTagAdjustParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

		public override string CaptureRegEx
		{
			get
			{
                // -* accepts any number of leading minus signs, so TAGADJUST,-12 captures -12 and
                // TAGADJUST,5 captures 5.
                return "(?<tag>TAGADJUST),(?<value>-*\\d+)";
			}
		}

		public override string ReplaceRegEx
		{
			get
			{
                return "${tag}," + this.PropertyValue;
			}
		}

        #endregion Properties
    }
}
