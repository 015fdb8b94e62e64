using System;

namespace Quabedor.PrireVex.Core.Proxy
{
	/// <summary>
	/// One command for Command.Execute: Text is sent, or Data when Text is null. Reply is the
	/// regular expression that ends the wait once the received text matches it; with an empty
	/// Reply the wait ends at the timeout (3000 ms, or ExtendedTimeout when not 0). A request with
	/// NoResponseExpected waits no reply.
	/// </summary>
	public class Request
	{
		public readonly string Text;
		public readonly byte[] Data;
		public readonly bool NoResponseExpected = false;
		public readonly int ExtendedTimeout = 0;
		public string Reply = string.Empty;

		public Request(string text)
		{
			Text = text;
		}

		public Request(string text, bool noResponseExpected) : this(text)
		{
			NoResponseExpected = noResponseExpected;
		}

		public Request(string text, int extendedTimeout) : this(text)
		{
			ExtendedTimeout = extendedTimeout;
		}

		public Request(byte[] data)
		{
			Data = data;
		}

		public Request(byte[] data, bool noResponseExpected) : this(data)
		{
			NoResponseExpected = noResponseExpected;
		}

		public override string ToString()
		{
			return Text != null ? Text : string.Format("<{0} bytes>", Data == null ? 0 : Data.Length);
		}
	}
}
