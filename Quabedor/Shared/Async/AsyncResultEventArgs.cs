/*
 * Event data holding a readonly boolean result and, optionally, an exception.
 */
using System;

namespace Quabedor.Shared.Async
{
    public class AsyncResultEventArgs : EventArgs
    {
        public readonly bool Result;
        public readonly Exception Exception;

        /// <summary>
        /// The Exception field stays null with this constructor.
        /// </summary>
        public AsyncResultEventArgs(bool result)
        {
            this.Result = result;
        }

        public AsyncResultEventArgs(bool result, Exception exc)
        {
            this.Result = result;
            this.Exception = exc;
        }
    }
}
