// Stand-in for the Infragistics control library, written from the callers in this project.
// The shared enumerations of Infragistics.Win.
namespace Infragistics.Win
{
    /// <summary>A boolean that can also be left to the default.</summary>
    public enum DefaultableBoolean
    {
        Default = 0,
        True = 1,
        False = 2,
    }

    /// <summary>How opaque a colour or themed element is drawn.</summary>
    public enum Alpha
    {
        Default = 0,
        Opaque = 1,
        Transparent = 2,
    }

    public enum GradientStyle
    {
        Default = 0,
        Vertical = 1,
        Horizontal = 2,
    }

    public enum GradientAlignment
    {
        Default = 0,
        Element = 1,
    }

    public enum UIElementBorderStyle
    {
        Default = 0,
        None = 1,
        Solid = 2,
        Dotted = 3,
    }

    public enum HAlign
    {
        Default = 0,
        Left = 1,
        Center = 2,
        Right = 3,
    }

    public enum TextTrimming
    {
        Default = 0,
        EllipsisCharacter = 1,
    }

    public enum HeaderStyle
    {
        Default = 0,
        WindowsXPCommand = 1,
    }
}
