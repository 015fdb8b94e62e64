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
			// No zero padding: 9:05:03.007 becomes "9:5:3 +7". The clock is read once
			// for all parts.
			DateTime now = DateTime.Now;
			return now.Hour + ":" + 
				now.Minute + ":" + 
				now.Second + " +" + 
				now.Millisecond;
		}
	}
}
