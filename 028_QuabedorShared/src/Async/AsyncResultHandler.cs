namespace Quabedor.Shared.Async {
    /// <summary>
    /// Signature for delivering an asynchronous result through AsyncResultEventArgs.
    /// </summary>
    public delegate void AsyncResultEventHandler( object sender, AsyncResultEventArgs e );
} // End of Namespace
