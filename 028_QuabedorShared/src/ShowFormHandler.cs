namespace Quabedor.Shared {
    /// <summary>
    /// Signature for requests to display a form, described by ShowFormEventArgs.
    /// </summary>
    public delegate void ShowFormHandler(object sender, ShowFormEventArgs e);
} // End of Namespace
