namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Different connection types
    /// </summary>
    public enum ConnectionTypes
    {
        /// <summary>
        /// Numbering differs from CommType, for example Network is 2 there, so the two cannot be
        /// cast into each other.
        /// </summary>
        Network = 1,
        Serial = 2,
        USB = 3,
        Parallel = 4
    }
}
