namespace Quabedor.Communication
{
    /// <summary>
    /// data bits enum
    /// </summary>
    public enum DataBits
    {
        /// <summary>
        /// The numeric values equal the actual bit counts, so a cast to int gives 7 or 8.
        /// </summary>
        Seven = 7,
        Eight = 8,
    }
}
