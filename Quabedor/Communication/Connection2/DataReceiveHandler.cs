namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Represents the delegate for the data received event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void DataReceiveHandler( object sender, DataReceiveEventArgs e );
}
