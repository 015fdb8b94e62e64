/*
 * Models one exchange with a device: Request bundles command text with how a reply is handled (not
 * expected, an extended timeout, or a response pattern) and takes a sequential ID, while Response
 * exposes the reply text held by a ProtocolHandler.
 */
using System;
using System.IO.Ports;
using static Quabedor.Fingerprint.Core.Proxy.Command;

namespace Quabedor.Fingerprint.Core.Proxy
{
	public class Request
	{
		/// <summary>
		/// Static, so it is shared by every Request: each construction bumps it, and ID reports the
		/// count taken when this instance was constructed.
		/// </summary>
		private static int _id = 0;
		private readonly int _instanceId;
		public readonly string Text;
		public readonly bool NoResponseExpected = false;
		public readonly int ExtendedTimeout = 0;
		public readonly string ResponsePattern = String.Empty;

		public Request(string text)
		{
			this.Text = text;
			_id++;
			_instanceId = _id;
		}

		public Request(string text, bool noResponseExpected) : this(text)
		{
			this.NoResponseExpected = noResponseExpected;
		}

		public Request(string text, int extendedTimeout) : this(text)
		{
			this.ExtendedTimeout = extendedTimeout;
		}

		public Request(string query, int extendedTimeout, string responsePattern)
			: this(query)
		{
			this.ExtendedTimeout = extendedTimeout;
			this.ResponsePattern = responsePattern;
		}

		/// <summary>
		/// An empty pattern means no reply is awaited, so Request("X", "") sets NoResponseExpected
		/// true and Request("X", "OK") sets it false; a null pattern throws when Length is read.
		/// </summary>
		public Request(string query, string responsePattern)
			: this(query)
		{
			this.ResponsePattern = responsePattern;
			if (ResponsePattern.Length == 0) NoResponseExpected = true;
			else NoResponseExpected =false;
		}

		public Request(string query, bool noResponseExpected, string responsePattern)
			: this(query)
		{
			this.NoResponseExpected = noResponseExpected;
			this.ResponsePattern = responsePattern;
		}

		public int ID
		{
			get { return _instanceId; }
		}

		public override string ToString()
		{
			return string.Format("(ID:{0}){1}", _id, Text);
		}

		/// <summary>
		/// Bumps the shared counter without constructing a request, so the next Request gets an ID
		/// one higher than it otherwise would.
		/// </summary>
		public void IncrementID()
		{
			_id++;
		}
	}

	public class Response
	{
		public readonly ProtocolHandler Protocol;

		internal Response(ProtocolHandler protocol)
		{
			this.Protocol = protocol;
		}

		/// <summary>
		/// Read from the handler on every access rather than copied at construction.
		/// </summary>
		public string Text
		{
			get
			{
				return Protocol.ResponseText;
			}
		}
	}
}
