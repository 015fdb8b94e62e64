/*
 * Enumerates serial parity modes, numbered 0 to 4, with None as the zero default.
 */
namespace Quabedor.Communication
{
    /// <summary>
    /// parity enum
    /// </summary>
    public enum Parity
    {
        None  = 0x0,
        Even  = 0x1,
        Odd   = 0x2,
        Mark  = 0x3,
        Space = 0x4,
    }
}
