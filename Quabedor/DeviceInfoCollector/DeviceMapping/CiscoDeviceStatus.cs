namespace Quabedor.DeviceInfoCollector.DeviceMapping
{
	/// <summary>
	/// Status codes of the SysStatusRequest reply, 1 to 8; the profiles render each as its name
	/// and any other code as "Unknown".
	/// </summary>
	public enum CiscoDeviceStatus
	{
		Unknown = 1,
		Other,
		Running,
		Idle,
		Warning,
		Testing,
		Down,
		Setup
	}
}
