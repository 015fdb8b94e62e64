namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Event handler for the engine and the manager. This event is raised when a
    /// reply happens.
    /// </summary>
    public delegate void ReplyReceivedHandler(object sender, ReplyReceivedEventArgs e);
}
