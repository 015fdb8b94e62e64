namespace Quabedor.Communication
{
    /// <summary>
    /// Stop bits enum
    /// </summary>
    public enum StopBits
    {
        /// <summary>
        /// Values equal the stop-bit count; there is no member for 1.5.
        /// </summary>
        One = 1,
        Two = 2,
    }
}
