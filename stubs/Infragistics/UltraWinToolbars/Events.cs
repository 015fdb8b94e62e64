// Stand-in for the Infragistics control library, written from the callers in this project.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>An event about one tool (the instance the user acted on).</summary>
    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    /// <summary>A button or menu entry was clicked.</summary>
    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool)
        {
        }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>A popup menu is about to open; handlers may still change its tools.</summary>
    public class BeforeToolDropdownEventArgs : ToolEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool)
        {
        }
    }

    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

    /// <summary>A popup menu has opened or closed.</summary>
    public class ToolDropdownEventArgs : EventArgs
    {
        public ToolDropdownEventArgs(PopupMenuTool tool)
        {
            Tool = tool;
        }

        public PopupMenuTool Tool { get; }
    }

    public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);
}
