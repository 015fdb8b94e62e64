// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A drawn part of a control (a cell, a node, ...) with its place on the control.</summary>
    public class UIElement
    {
        public UIElement(Control control, Rectangle rect)
        {
            Control = control;
            Rect = rect;
        }

        /// <summary>The control the element is drawn on.</summary>
        public Control Control { get; }

        /// <summary>The element's bounds in the control's client coordinates.</summary>
        public Rectangle Rect { get; protected set; }

        /// <summary>The bounds less a one-pixel border.</summary>
        public Rectangle RectInsideBorders
        {
            get
            {
                Rectangle r = Rect;
                if (r.Width > 2 && r.Height > 2)
                    r.Inflate(-1, -1);
                return r;
            }
        }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element)
        {
            Element = element;
        }

        public UIElement Element { get; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);
}
