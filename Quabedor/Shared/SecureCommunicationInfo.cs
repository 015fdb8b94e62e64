/*
 * Holds one process-wide set of connection settings, reached through the lazily created Instance
 * property: a secure-channel flag, a secure-port flag, a changed flag, and a user name and
 * password; UseUnsecure clears both security flags together.
 */
namespace Quabedor.Shared
{
    public class SecureCommunicationInfo
    {
        private static SecureCommunicationInfo _sInstance;

        private bool _isSecureChannel;
        private bool _isSecurePort;
        /// <summary>
        /// Only callers set and read this; no member of this class updates it when other properties
        /// change.
        /// </summary>
        private bool _hasChanged;

        /// <summary>
        /// These start as empty strings rather than null, so readers get a string before any
        /// assignment.
        /// </summary>
        private string _userName="";
        private string _passWord="";

        private SecureCommunicationInfo()
        {

        }

        public static SecureCommunicationInfo Instance
        {
            get {
                if (_sInstance == null)
                {
                    _sInstance = new SecureCommunicationInfo();
                }
                return _sInstance;
            }
        }

        public string PassWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public bool IsSecureChannel
        {
            get { return _isSecureChannel; }
            set { _isSecureChannel = value; }
        }

        public bool IsSecurePort{
            get { return _isSecurePort; }
            set { _isSecurePort = value; }
        }

        public bool HasChanged
        {
            get { return _hasChanged; }
            set { _hasChanged = value; }
        }

        public void UseUnsecure()
        {
            _isSecureChannel = false;
            _isSecurePort = false;
        }


    }
}
