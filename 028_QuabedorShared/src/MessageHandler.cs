namespace Quabedor.Shared {
    /// <summary>
    /// Signature for user message events; the payload travels in MessageEventArgs.
    /// </summary>
    public delegate void MessageHandler(object sender, MessageEventArgs e);
} // End of Namespace
