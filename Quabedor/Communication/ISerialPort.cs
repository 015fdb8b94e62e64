namespace Quabedor.Communication
{
	/// <summary>
	/// Serial port: an IPort with the line settings of ISerialCommParams (see SaxSerialPort).
	/// </summary>
	interface ISerialPort : IPort, ISerialCommParams
	{
	}
}
