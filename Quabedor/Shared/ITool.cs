namespace Quabedor.Shared
{
	/// <summary>
	/// A UI element that the program shows as a command (menu entry and toolbar button).
	/// </summary>
	public interface ITool : IUiElement
	{
	}
}
