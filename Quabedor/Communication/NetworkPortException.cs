using System;
using System.Runtime.Serialization;

namespace Quabedor.Communication
{
    /// <summary>
    /// Carries a numeric error code alongside the message and keeps it across serialization.
    /// </summary>
    [Serializable]
    public class NetworkPortException : ApplicationException
    {
        int _errorCode = 0;

        // thrown when a communication exception occurs
        public NetworkPortException(string message, int errorCode, Exception innerException)
            : base(message, innerException)
        {
            _errorCode = errorCode;
        }

        public NetworkPortException(string message, int errorCode)
            : base(message)
        {
            _errorCode = errorCode;
        } // NetworkPortException

        /// <summary>
        /// Restores the code written by GetObjectData under the same key; the two must stay in
        /// step.
        /// </summary>
        protected NetworkPortException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            _errorCode = info.GetInt32("_errorCode");
        } // NetworkPortException

        /// <summary>
        /// Gets the code of the error which has occurred
        /// </summary>
        public int ErrorCode
        {
            get
            {
                return _errorCode;
            } // get
        } // ErrorCode

        // gives our exception custom serialization properties
        [System.Security.Permissions.SecurityPermissionAttribute
            (System.Security.Permissions.SecurityAction.Demand,
        SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The code is stored before the base data so that both go into the same serialization
            // info.
            info.AddValue("_errorCode", _errorCode);
            // called after our serialization code
            base.GetObjectData(info, context);
        }
    } // class NetworkPortException
} // namespace Quabedor.Communication
