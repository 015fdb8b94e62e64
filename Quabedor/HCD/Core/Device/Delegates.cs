using System;

namespace Quabedor.HCD.Core.Device
{
    #region Delegates
    /// <summary>
    /// Delegate for remove device event
    /// </summary>
    public delegate void RemoveDevice(object sender, EventArgs e);

    /// <summary>
    /// Delegate for set default cursor event
    /// </summary>
    public delegate void SetCursorDefault(object sender, EventArgs e);

    /// <summary>
    /// Delegate for set wait cursor event
    /// </summary>
    public delegate void SetCursorWait(object sender, EventArgs e);

    /// <summary>
    /// Delegate for warning message event
    /// </summary>
    public delegate string ShowWarningMessage(object sender, EventArgs e);  
  
    /// <summary>
    /// Unlike ShowWarningMessage, these two return nothing, so a handler cannot pass an answer back
    /// to the sender.
    /// </summary>
    public delegate void ShowWarningMessage1(object sender, EventArgs e);

    public delegate void ShowWarningMessage2(object sender, EventArgs e);
    #endregion
}
