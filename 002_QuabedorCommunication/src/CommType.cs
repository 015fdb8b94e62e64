/*
 * Enumerates connection kinds; NetworkInfo, SerialInfo and USBInfo each report one through their
 * CommType property.
 */
namespace Quabedor.Communication
{
    /// <summary>
    /// CommType enum
    /// </summary>
    public enum CommType
    {
        Serial        = 1,
        Network       = 2,
        Disconnected  = 3,
        USB           = 4,
        Parallel      = 5,
        Web           = 6,
    }

}
