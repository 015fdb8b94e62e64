// Stand-in for the Infragistics control library, written from the callers in this project.
namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The side of the container a toolbars dock area sits on.</summary>
    public enum DockedPosition
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 3,
    }

    /// <summary>What the buttons of a toolbar show.</summary>
    public enum ToolDisplayStyle
    {
        /// <summary>The image when the tool has one, otherwise the caption.</summary>
        Default = 0,
        ImageAndText = 1,
    }

    /// <summary>How the drop-down arrow of a popup tool is drawn (the stand-in always draws the standard one).</summary>
    public enum DropDownArrowStyle
    {
        Default = 0,
        Standard = 1,
    }

    /// <summary>What the user may customise at run time (the stand-in allows nothing).</summary>
    public enum RuntimeCustomizationOptions
    {
        Default = 0,
        None = 1,
    }
}
