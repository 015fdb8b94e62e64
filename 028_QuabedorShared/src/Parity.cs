/*
 * Parity choices for a character frame, numbered zero through four.
 */
namespace Quabedor.Shared {
    public enum Parity {
        None = 0,
        Even = 1,
        Odd = 2,
        Mark = 3,
        Space = 4
    }
}
