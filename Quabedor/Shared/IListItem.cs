/*
 * A list item UI element that adds only a GetId method.
 */
namespace Quabedor.Shared
{
	public interface IListItem : IUiElement
	{
		string GetId();		
	}
}
