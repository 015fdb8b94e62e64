namespace Quabedor.Shared
{
	/// <summary>
	/// A UI element that the program shows as one of a device's subsystems, with the tools its
	/// elements hold.
	/// </summary>
	public interface ISubsystem : IUiElement
	{
	}
}
