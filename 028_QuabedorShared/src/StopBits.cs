/*
 * Stop bit counts, each member's value equal to the count it names.
 */
namespace Quabedor.Shared {
    public enum StopBits {
        One = 1,
        Two = 2
    }
}
