/*
 * A UI element that also reports a string identifier through GetId.
 */
#region Using Directives


#endregion

namespace Quabedor.Shared
{
    public interface IListItem : IUiElement
    {
        string GetId();
    }
}
