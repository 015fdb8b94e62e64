using System;

namespace Quabedor.Communication
{
    /// <summary>
    /// Flow control enum
    /// </summary>
    [Flags]
    public enum FlowControl
    {
        /// <summary>
        /// Flag values; Both is Software | Hardware, so tests should use HasFlag or a mask.
        /// </summary>
        None     = 0x0,
        Software = 0x1,
        Hardware = 0x2,
        Both     = 0x3,
    }
}
