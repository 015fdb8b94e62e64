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
			return DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second + " +" + DateTime.Now.Millisecond;
		}//end GetTimeStamp()
	}//end Utilities
}
