namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// Base for the serial baud-rate handlers. The index is the UART number of the SETUP line,
    /// for example "SER-COM,UART1,BAUDRATE,9600" for index 1.
    /// </summary>
    public abstract class BaudrateParameterHandler : ParameterHandlerBase
    {
        #region Fields

        private int _index;

        #endregion Fields

        #region Constructors

        public BaudrateParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // Digits only; the comma form of SETUP WRITE.
                return "(?<tag>SER-COM,UART" + _index.ToString() + ",BAUDRATE),(?<value>\\d+)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Keeps the tag and comma and writes the new rate after them.
                return "${tag}," + this.PropertyValue;
            }
        }

        #endregion Properties
    }
}
