using System;

namespace Quabedor.Communication.Discovery
{

	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public class Utilities
	{
		private Utilities() {}

		public static string GetTimeStamp()
		{
			// Fields are not zero-padded: 9:05:03.007 gives "9:5:3 +7".
			DateTime now = DateTime.Now;
			return now.Hour + ":" + now.Minute + ":" + now.Second + " +" + now.Millisecond;
		}//end GetTimeStamp()
	}//end Utilities
}
