#region Using Directives


#endregion

namespace Quabedor.Shared
{
    /// <summary>
    /// This IList is Quabedor.Shared.IList, not System.Collections.IList.
    /// </summary>
    public interface IList : IUiElement
    {
        string GetId();
    }
}
