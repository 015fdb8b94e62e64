// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }

    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout)
        {
            Layout = layout;
        }

        public UltraGridLayout Layout { get; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class RowScrollRegionEventArgs : EventArgs
    {
        public RowScrollRegionEventArgs(RowScrollRegion rowScrollRegion)
        {
            RowScrollRegion = rowScrollRegion;
        }

        public RowScrollRegion RowScrollRegion { get; }
    }

    public delegate void RowScrollRegionEventHandler(object sender, RowScrollRegionEventArgs e);

    public class ColScrollRegionEventArgs : EventArgs
    {
        public ColScrollRegionEventArgs(ColScrollRegion colScrollRegion)
        {
            ColScrollRegion = colScrollRegion;
        }

        public ColScrollRegion ColScrollRegion { get; }
    }

    public delegate void ColScrollRegionEventHandler(object sender, ColScrollRegionEventArgs e);

    /// <summary>A column was moved or resized.</summary>
    public class AfterColPosChangedEventArgs : EventArgs
    {
        public AfterColPosChangedEventArgs(UltraGridColumn column)
        {
            Column = column;
        }

        public UltraGridColumn Column { get; }
    }

    public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
}
