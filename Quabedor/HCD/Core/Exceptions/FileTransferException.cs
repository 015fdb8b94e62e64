/*
 * Exception for file transfer failures that carries an integer error code next to the message and
 * optional inner exception, and keeps that code across binary serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Quabedor.HCD.Core.Exceptions
{
        [Serializable]
        public class FileTransferException : Exception
        {
        private readonly int _errorCode;

        public FileTransferException(string message, int errorCode, Exception innerException): 
            base(message, innerException)
        {
            _errorCode = errorCode;
        }

        public FileTransferException(string message, int errorCode)
            : base(message)
        {
            _errorCode = errorCode;
        }

        protected FileTransferException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the code under the same "_errorCode" key that GetObjectData writes, so
            // renaming either key breaks deserialization of stored instances.
            _errorCode = info.GetInt32("_errorCode");
        }

        public int ErrorCode
        {
            get { return _errorCode; }
        }

        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_errorCode", _errorCode, typeof(int));        
            base.GetObjectData(info, context);
        }
    }
}
