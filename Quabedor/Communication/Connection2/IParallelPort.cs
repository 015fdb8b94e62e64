namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Defines the API for all parallel port classes.
    /// </summary>
    internal interface IParallelPort : IPort
    {
        #region Properties
        /// <summary>
        /// Get / Set the port name (e.g. LPT1)
        /// </summary>
        string Port { get; set; }
        #endregion
    }
}
