// Stand-in for nsoftware IPWorks, written from this project's callers (not from the vendor's
// code or documents). The error the components throw: callers read Message (and Code).
using System;

namespace nsoftware.IPWorks
{
	/// <summary>An error from Ipport, Ftp or Snmpmgr, with a numeric code.</summary>
	public class IPWorksException : Exception
	{
		public IPWorksException(int code, string message) : base(message)
		{
			Code = code;
		}

		public IPWorksException(int code, string message, Exception inner) : base(message, inner)
		{
			Code = code;
		}

		/// <summary>The error code: a Winsock-style socket error number (10060 is a timeout),
		/// or one of the stand-in's own codes in ErrorCodes.</summary>
		public int Code { get; }
	}

	/// <summary>The stand-in's own error codes, besides socket error numbers.</summary>
	internal static class ErrorCodes
	{
		public const int TimedOut = 10060;          // same number as SocketError.TimedOut
		public const int NotConnected = 10057;      // same number as SocketError.NotConnected
		public const int NoRemoteHost = 1001;
		public const int TlsFailed = 1002;
		public const int FtpFailed = 1003;
		public const int RemoteFileExists = 1004;
		public const int Interrupted = 1005;
		public const int SnmpUnsupported = 1006;
		public const int SnmpSendFailed = 1007;
		public const int BadSetting = 1008;
	}
}
