/*
 * An exception that carries a numeric error code. Its serialization stores the code next to the
 * base exception data under the key "_errorCode".
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Quabedor.Communication.FileTransfers {

	[Serializable()]
	public class FileTransferException : Exception {
		int _errorCode;

		public FileTransferException(string message, int errorCode, Exception innerException) 
			: base(message, innerException) {
			_errorCode = errorCode;
		}

		public FileTransferException(string message, int errorCode) : base(message) {
			_errorCode = errorCode;
		}
		/// <summary>
		/// Deserialization reads the same key that GetObjectData writes, so renaming one without
		/// the other breaks round-tripping.
		/// </summary>
		protected FileTransferException(SerializationInfo info, StreamingContext context) : 
			base(info, context) {
			_errorCode	= info.GetInt32 ("_errorCode");
		}

		public int ErrorCode {
			get {return _errorCode;}
		}

		/// <summary>
		/// The code is added before the base data is written; the demand requires
		/// serialization-formatter permission from callers.
		/// </summary>
		[SecurityPermissionAttribute (SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData (SerializationInfo info, StreamingContext context) {
			info.AddValue ("_errorCode", _errorCode, typeof(int));
			base.GetObjectData (info, context);
		}
	}
}
