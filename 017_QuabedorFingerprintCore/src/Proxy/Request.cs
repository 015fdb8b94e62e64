/*
 * Wraps the text of one request sent to the device and gives each request a number, taken from a
 * counter shared by all instances. Requests can be marked as needing no response or as needing a
 * longer timeout, and both settings are fixed once the request is built.
 */
namespace Quabedor.Fingerprint.Core.Proxy
{
	/// <summary>
	/// Utility class for sending request TO the WPS.
	/// </summary>
	public class Request
	{
		/// <summary>
		/// We autonumber our requests since we may need to be able to track request vs. response sets
		/// for use with multi-response requests ie. Scan, Network Disconnect.
		/// </summary>	
		private static int _id = 0;

		/// <summary>
		/// The number assigned to this request when it was created.
		/// </summary>
		private readonly int _number = 0;

		/// <summary>
		/// The request expects no response (fire and forget).
		/// </summary>
		public readonly bool NoResponseExpected = false;
		

		/// <summary>
		/// The request is expected to take an extended time to complete, so it should use a specified
		/// timeout duration.
		/// </summary>
		public readonly int ExtendedTimeout = 0;

		/// <summary>
		/// Constructor.
		/// </summary>
		public Request(string text)
		{
			// The two other constructors chain to this one first, so every request gets a number
			// before its flag or timeout is set.
			this.Text = text;
			_id++;
			// The counter is incremented before it is copied, so the first request gets ID 1 and
			// the next one gets 2.
			_number = _id;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public Request(string text, bool noResponseExpected) :	this(text)
		{
			NoResponseExpected = noResponseExpected;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="text">The text of the request.</param>
		/// <param name="extendedTimeout">The number of milliseconds to wait before timing out.</param>
		public Request(string text, int extendedTimeout) :	this(text)
		{
			// Stays 0 when this constructor is not used, so 0 means no extended timeout was given.
			this.ExtendedTimeout = extendedTimeout;
		}

		/// <summary>
		/// Gets the text of the request.
		/// </summary>
		public readonly string Text = null;

		/// <summary>
		/// Gets the ID of this request.
		/// </summary>
		public int ID
		{ 
			get
			{
				return _number;
			}
		}

		/// <summary>
		/// Returns the string value for this class.
		/// </summary>
		public override string ToString()
		{
			// A request with ID 7 and text "X" gives "(ID:7)X".
			return string.Format("(ID:{0}){1}", _number, this.Text);
		}
	}
}
