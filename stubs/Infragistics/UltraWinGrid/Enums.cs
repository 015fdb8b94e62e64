// Stand-in for the Infragistics control library, written from the callers in this project.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Whether and where the user can add rows.</summary>
    public enum AllowAddNew
    {
        Default = 0,
        No = 1,
        /// <summary>Rows are added through an empty row; shown at the bottom of the grid.</summary>
        TemplateOnBottom = 2,
        /// <summary>Rows are added through an empty row (the Windows Forms grid shows it at the bottom).</summary>
        FixedAddRowOnTop = 3,
    }

    public enum AllowColMoving
    {
        Default = 0,
        NotAllowed = 1,
    }

    public enum AllowColSwapping
    {
        Default = 0,
        NotAllowed = 1,
    }

    public enum CellClickAction
    {
        Default = 0,
        /// <summary>A click puts the cell in edit mode.</summary>
        EditAndSelectText = 1,
    }

    public enum ColumnSizingArea
    {
        Default = 0,
        EntireColumn = 1,
    }

    public enum HeaderClickAction
    {
        Default = 0,
        SortSingle = 1,
    }

    public enum SelectType
    {
        Default = 0,
        None = 1,
        Single = 2,
    }

    public enum ScrollBounds
    {
        Default = 0,
        ScrollToFill = 1,
    }

    public enum ScrollStyle
    {
        Default = 0,
        Immediate = 1,
    }

    /// <summary>How a column's cells are edited.</summary>
    public enum ColumnStyle
    {
        Default = 0,
        /// <summary>A text box.</summary>
        Edit = 1,
        /// <summary>A drop-down list of the column's ValueList.</summary>
        DropDownList = 2,
    }

    /// <summary>What <see cref="UltraGrid.PerformAction"/> does.</summary>
    public enum UltraGridAction
    {
        /// <summary>Moves to the next cell of the row (then the first cell of the next row).</summary>
        NextCell,
        /// <summary>As NextCell, as the Tab key does it.</summary>
        NextCellByTab,
        /// <summary>Moves to the previous cell, as Shift+Tab does it.</summary>
        PrevCellByTab,
        /// <summary>Leaves edit mode, keeping the edited value.</summary>
        ExitEditMode,
    }
}
