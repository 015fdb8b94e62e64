using System;

namespace Quabedor.PrireVex.Core.Proxy
{
	/// <summary>
	/// The text Command.Execute received for a request (empty when none was awaited). Command
	/// fills _response as the reply arrives.
	/// </summary>
	public class Response
	{
		internal string _response;

		public Response(string response)
		{
			_response = response;
		}

		public string Text
		{
			get { return _response; }
		}
	}
}
