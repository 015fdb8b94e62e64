namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Request status
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// Status not set
        /// </summary>
        NotSet = -1,
        /// <summary>
        /// A successful request
        /// </summary>
        Success = 0,
        /// <summary>
        /// When the object id is not found (snmp)
        /// </summary>
        NoSuchName = 1
    }
}
