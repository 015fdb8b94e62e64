using System;

namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public class Utilities
	{
		private Utilities()
		{
		}

		/// <summary>
		/// Time stamps the output
		/// </summary>
		/// <returns>A time stamp</returns>
		public static string GetTimeStamp()
		{
			// No zero padding: 9:05:03.007 becomes "9:5:3 +7". Each part reads the clock
			// separately.
			return DateTime.Now.Hour + ":" + 
				DateTime.Now.Minute + ":" + 
				DateTime.Now.Second + " +" + 
				DateTime.Now.Millisecond;
		}
	}
}
