namespace Quabedor.Communication
{
    using System;

    /// <summary>
    /// Exception thrown when the communication port is busy.
    /// </summary>
    public class PortBusyException : ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PortBusyException"/> class.
        /// </summary>
        public PortBusyException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PortBusyException"/> class.
        /// </summary>
        public PortBusyException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PortBusyException"/> class.
        /// </summary>
        public PortBusyException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
