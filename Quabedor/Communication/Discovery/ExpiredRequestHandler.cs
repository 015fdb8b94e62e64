namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Event handler for the engine and the manager. This event is raised when a
    /// request has been expired because it has timed out.
    /// </summary>
    public delegate void ExpiredRequestHandler(object sender, ExpiredRequestEventArgs e);
}
