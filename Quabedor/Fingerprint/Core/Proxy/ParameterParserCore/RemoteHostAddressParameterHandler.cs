namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RemoteHostAddressParameterHandler : ParameterHandlerBase
    {
        public RemoteHostAddressParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

		public override string CaptureRegEx
		{
            get
            {
                return @"(?<tag>NET1_REMOTE_HOST) (?<value>[\w\.]+)"; 
            }
		}
		
        /// <summary>
        /// ${tag} keeps the tag text and replaces only the value.
        /// </summary>
        public override string ReplaceRegEx
        {
            get
            {
				return @"${tag} " + PropertyValue; 
            }
        }
    }
}
