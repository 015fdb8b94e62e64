/*
 * Wraps a reply from the device around the protocol handler that received it, and reads the reply
 * text from that handler whenever it is asked for.
 */
namespace Quabedor.Fingerprint.Core.Proxy
{
	/// <summary>
	/// Utility class for encapsulating Responses FROM the WPS.
	/// </summary>
	public class Response
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		internal Response(Command.ProtocolHandler protocol)
		{
			// The constructor is internal, so responses are only created inside this assembly. The
			// handler is not checked for null, so reading Text with a null handler throws.
			this.Protocol = protocol;
		}

		/// <summary>
		/// Returns the response text.
		/// </summary>
		public string Text
		{
			get
			{
				// Reads the handler's ResponseText on every access, rather than storing it when
				// the response is created.
				return Protocol.ResponseText;
			}
		}

		/// <summary>
		/// Gets the protocol manager object associated with the response.
		/// </summary>
		public readonly Command.ProtocolHandler Protocol;
	}
}
