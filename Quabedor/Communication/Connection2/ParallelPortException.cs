/*
 * Exception for parallel-port failures that carries an integer error code with the message, and
 * keeps that code across serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Summary description for ParallelPortException.
	/// </summary>
	[Serializable]
	public class ParallelPortException : ApplicationException
	{
		private int _errorCode;

		public ParallelPortException(string message, int errorCode, Exception innerException)
			: base(message, innerException)
		{
			_errorCode = errorCode;
		}

		public ParallelPortException(string message, int errorCode)
			: base(message)
		{
			_errorCode = errorCode;
		}

		protected ParallelPortException(
			SerializationInfo info,
			StreamingContext context)
			: base(info, context)
		{
			_errorCode = info.GetInt32("_errorCode");
		}

		public int ErrorCode
		{
			get { return _errorCode; }
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Stored under the same key the protected serialization constructor reads back, so
			// changing one key means changing both.
			info.AddValue("_errorCode", _errorCode, typeof(int));
			base.GetObjectData(info, context);
		}
	}
}
