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

    /// <summary>A changed row is about to be written to the data.</summary>
    public class CancelableRowEventArgs : CancelEventArgs
    {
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

    /// <summary>The grid has made its columns for a new data source.</summary>
    public class InitializeLayoutEventArgs : EventArgs
    {
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    /// <summary>The rows were scrolled, or their area resized.</summary>
    public class RowScrollRegionEventArgs : EventArgs
    {
    }

    public delegate void RowScrollRegionEventHandler(object sender, RowScrollRegionEventArgs e);

    /// <summary>The columns were scrolled, or their area resized.</summary>
    public class ColScrollRegionEventArgs : EventArgs
    {
    }

    public delegate void ColScrollRegionEventHandler(object sender, ColScrollRegionEventArgs e);

    /// <summary>A column was moved or resized.</summary>
    public class AfterColPosChangedEventArgs : EventArgs
    {
    }

    public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
}
