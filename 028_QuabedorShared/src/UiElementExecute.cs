namespace Quabedor.Shared {
    /// <summary>
    /// Callback for a UI element action; carries only the sender, no event data.
    /// </summary>
    public delegate void UiElementExecute(object sender);
} // End of Namespace
