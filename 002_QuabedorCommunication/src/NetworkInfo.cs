namespace Quabedor.Communication
{
    using System;
    using System.Text;

    /// <summary>
    /// This class was created to encapsulate the data required to establish a net work connection.
    /// </summary>
    public class NetworkInfo : IConnectionInfo
    {
        #region Property Member Vars
        private string _ipAddress;
        private int    _port;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs a NetworkInfo Object
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <param name="port">Port</param>
        public NetworkInfo( string ipAddress, int port )
        {
            // The constructor stores the address without the parsing check the IPAddress setter
            // applies, so an invalid address can exist until the property is set.
            _ipAddress   = ipAddress;
            _port        = port;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets / Sets the IP Address
        /// If setting the address the address is checked for validity also, if the address
        /// is invalid, it will thow an Exception
        /// <exception cref="System.Exception">Thrown when attempting to set an invalid IP address</exception>
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
            set { 
                // Ensure that the IP Address is valid and will initialize properly
                try
                {
                    // Parse is called only for its exception; the parsed value is discarded and
                    // the original string is what gets stored.
                    System.Net.IPAddress.Parse(value);
                }
                catch( System.FormatException ex )
                {
                    // Only a FormatException is wrapped; a null value raises ArgumentNullException
                    // from Parse and passes through unwrapped.
                    throw new System.Exception("Illegal IP Address", ex );
                }
                // Assigned only after validation succeeds, so a rejected value leaves the previous
                // address in place.
                _ipAddress = value;
            }
        }

        /// <summary>
        /// Gets Sets the port
        /// </summary>
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
        #endregion

        #region Public Member Functions

        /// <summary>
        /// returns a textual representation of this object
        /// </summary>
        /// <returns>Returns the object as a string</returns>
        public override string ToString()
        {
            StringBuilder outStr = new StringBuilder();
            // Each field ends with a newline, so the result spans multiple lines.
            outStr.Append( string.Format("IP Address:{0}\n", _ipAddress ));
            outStr.Append( string.Format("Port:{0}\n",       _port.ToString()));
            return outStr.ToString();

        }
        #endregion

        #region Interface Methods


        /// <summary>
        /// Returns the type of communications supported by the object
        /// </summary>
        public CommType CommType
        {
            get{ return CommType.Network; }  // this implements a network interface
        }

        #endregion
    }
}
