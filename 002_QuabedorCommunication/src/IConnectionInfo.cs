namespace Quabedor.Communication
{
    /// <summary>
    /// Defines the interface all Communications classes should it.
    /// </summary>
    public interface IConnectionInfo
    {
        /// <summary>
        /// Each implementation returns a constant that identifies its connection kind.
        /// </summary>
        CommType CommType{ get; }  // what type of a comm interface does this support?
        string ToString();
    }
}
