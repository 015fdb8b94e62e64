namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Represents the delegate for the error received event
    /// NOTE:
    /// DO NOT RAISE THIS EVENT FROM A SECONDARY THREAD IF POSSIBLE!!!
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ErrorHandler( object sender, ErrorEventArgs e );
}
