/*
 * Signals that an operation ran out of time. Each constructor passes its arguments straight to
 * ApplicationException.
 */
using System;

namespace Quabedor.Delta.IPL1060.PrinterCore
{
    public class TimeoutException:ApplicationException
    {
        public TimeoutException() 
            : base()
        {
        }

        public TimeoutException(string message) 
            : base(message)
        {
        }
        public TimeoutException(string message, Exception inner) 
            : base(message,inner)
        {
        }
    }
}
