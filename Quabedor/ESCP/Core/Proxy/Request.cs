using System;

namespace Quabedor.ESCP.Core.Proxy
{
	/// <summary>
	/// One ESC/P command for Command.Execute: either Text or Data is sent (Data when Text is null).
	/// ExpectedResponse is the regular expression the reply must match; an empty pattern means no
	/// reply is awaited, and "*" takes whatever has arrived. ExtendedTimeout (ms) can only raise
	/// the connection's base wait.
	/// </summary>
	public class Request
	{
		public readonly string Text;
		public readonly byte[] Data;
		public readonly string ExpectedResponse = string.Empty;
		public readonly int ExtendedTimeout = 0;

		public Request(string text, string expectedResponse)
		{
			Text = text;
			ExpectedResponse = expectedResponse == null ? string.Empty : expectedResponse;
		}

		public Request(string text, string expectedResponse, int extendedTimeout)
			: this(text, expectedResponse)
		{
			ExtendedTimeout = extendedTimeout;
		}

		public Request(byte[] data, string expectedResponse)
		{
			Data = data;
			ExpectedResponse = expectedResponse == null ? string.Empty : expectedResponse;
		}

		public Request(byte[] data, string expectedResponse, int extendedTimeout)
			: this(data, expectedResponse)
		{
			ExtendedTimeout = extendedTimeout;
		}

		public override string ToString()
		{
			return Text != null ? Text : string.Format("<{0} bytes>", Data == null ? 0 : Data.Length);
		}
	}

	/// <summary>
	/// The reply Command.Execute read; Text stays null when no reply was awaited.
	/// </summary>
	public class Response
	{
		public string Text { get; set; }
	}
}
