using System;

namespace Quabedor.DALDEBEX.Core.Proxy
{
	/// <summary>
	/// One request to the DaldeBex printer: Fingerprint-style text, which Command wraps between the
	/// run"echo '\x01CMDnn\x02'" and run"echo '\x03CMDnn\x04'" markers, or raw data sent as it is.
	/// </summary>
	public class Request
	{
		/// <summary>
		/// Shared by every request; nn of the markers is the ID modulo 100, so a reply is matched to
		/// the request that is waiting for it.
		/// </summary>
		private static int _id = 0;
		private int _number;

		public readonly string Text;
		public readonly byte[] Data;
		public readonly bool NoResponseExpected = false;
		public readonly int ExtendedTimeout = 0;
		/// <summary>
		/// Milliseconds to wait for a USB reply before the request is given up; 0 lets Command
		/// resend the request over USB instead.
		/// </summary>
		public readonly int WaitForUSBReplyTimeout = 0;

		public Request(string text)
		{
			this.Text = text;
			_number = ++_id;
		}

		public Request(string text, bool noResponseExpected) : this(text)
		{
			this.NoResponseExpected = noResponseExpected;
		}

		public Request(string text, int extendedTimeout) : this(text)
		{
			this.ExtendedTimeout = extendedTimeout;
		}

		/// <summary>
		/// Raw data (a file for the printer): Text stays null, so Command sends the bytes unwrapped.
		/// </summary>
		public Request(byte[] data, int extendedTimeout)
		{
			this.Data = data;
			this.ExtendedTimeout = extendedTimeout;
			this.NoResponseExpected = true;
			_number = ++_id;
		}

		public int ID
		{
			get { return _number; }
		}

		/// <summary>
		/// Gives the request a new number, so a resent request is not matched to a late reply of the
		/// first one.
		/// </summary>
		public void IncrementID()
		{
			_number = ++_id;
		}

		public override string ToString()
		{
			return string.Format("(ID:{0}){1}", _number, Text);
		}
	}

	/// <summary>
	/// The reply to a Request: the text between the markers, read from the protocol handler.
	/// </summary>
	public class Response
	{
		public readonly Command.ProtocolHandler Protocol;

		internal Response(Command.ProtocolHandler protocol)
		{
			this.Protocol = protocol;
		}

		public string Text
		{
			get { return Protocol.ResponseText; }
		}
	}
}
