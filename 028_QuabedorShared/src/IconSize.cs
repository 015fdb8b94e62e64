/*
 * Four icon sizes numbered 0 to 3 in ascending order.
 */
namespace Quabedor.Shared
{
    public enum IconSize
    {
        Size16 = 0,
        Size32 = 1,
        Size48 = 2,
        Size64 = 3
    }

}
