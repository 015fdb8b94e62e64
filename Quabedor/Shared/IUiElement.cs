namespace Quabedor.Shared
{
    public delegate void UiElementExecute(object sender);

    public interface IUiElement
    {
        Icons Icons { get; }
        string Text { get; }
        string Description { get; }
        string Name { get; }
        /// <summary>
        /// Execute may be null for elements with no action.
        /// </summary>
        UiElementExecute Execute { get; }
        bool Enabled { get; }
        IUiElement[] GetUiElements();
        ItemHeaders ItemHeaders { get; }
        /// <summary>
        /// Looks up a value by one of the headers in ItemHeaders.
        /// </summary>
        string GetValue(string itemHeader);
    }


    public enum IconSize
    {
        /// <summary>
        /// Members grow in 16-pixel steps from 16 to 64.
        /// </summary>
        Size16 = 0,
        Size32,
        Size48,
        Size64,
        // The names the tree, list view and toolbars ask for.
        Small = Size16,
        Small16 = Size16,
        Large = Size32,
        // The greyed variants the toolbars show for a disabled tool use the same set.
        SmallSilver = Size16,
        LargeSilver = Size32
    }
}
