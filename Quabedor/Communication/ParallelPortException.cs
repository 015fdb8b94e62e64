/*
 * Carries a numeric error code alongside the message and optional inner exception, and writes the
 * code into serialization data under the key "_errorCode" and reads it back from there, so it
 * survives serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Quabedor.Shared;

namespace Quabedor.Communication
{
    /// <summary>
    /// Exception class thrown by the parallel port component.
    /// </summary>
    [Serializable()]
    public class ParallelPortException : System.ApplicationException
    {
        private int _errorCode;
        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="message"></param>
        public ParallelPortException(String message, int errorCode, Exception innerException) : base(
            message, innerException)
        {
            _errorCode = errorCode;
        }

        public ParallelPortException(String message, int errorCode) : base(message)
        {
            _errorCode = errorCode;
        }

        /// <summary>
        /// Deserialization Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ParallelPortException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The key must match the one written in GetObjectData; renaming either side makes
            // deserialization throw for the missing entry.
            _errorCode = info.GetInt32("_errorCode");
        }

        public int ErrorCode
        {
            get { return _errorCode; }
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Adds the code, then lets the base class write the message and inner exception into
            // the same data.
            info.AddValue("_errorCode", _errorCode);
            base.GetObjectData(info, context);
        }
    }
}
