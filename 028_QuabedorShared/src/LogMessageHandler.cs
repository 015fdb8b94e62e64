namespace Quabedor.Shared {
    /// <summary>
    /// Signature for log message events; the payload travels in LogMessageEventArgs.
    /// </summary>
    public delegate void LogMessageHandler(object sender, LogMessageEventArgs e);
} // End of Namespace
