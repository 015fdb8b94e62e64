namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Defines all the states the port will be in.
    /// </summary>
    public enum PortStates
    {
        /// <summary>
        /// Open is zero, so the default value of this enum reads as Open rather than Closed.
        /// </summary>
        Open = 0,    // port is open and avaialable for sending and receiving data
        Closed,      // port is in an idle state
        /// <summary>
        /// Closing and Opening are transitional states, so callers should wait for Closed or Open
        /// before acting.
        /// </summary>
        Closing,     // port is in the process of closing it self, wait until it is closed
        Opening      // port is in the process of opening itsefl - wait until it is open
    }
}
