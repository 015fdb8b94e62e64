/*
 * A UI element that adds only a string id through GetId.
 */
namespace Quabedor.Shared
{
	public interface IList : IUiElement
	{
		string GetId();
	}
}
