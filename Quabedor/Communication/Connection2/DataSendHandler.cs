namespace Quabedor.Communication.Connection2
{
    /// <summary>
    /// Represents the delegate for the data sent event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void DataSendHandler( object sender, DataSendEventArgs e );
}
