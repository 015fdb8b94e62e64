using System;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Enum of return levels (see manual).
	/// </summary>
	public enum ReturnLevel
	{
		/// <summary>
		/// Higher values mean a more severe outcome; the explicit numbers fix the codes.
		/// </summary>
		Success=1,
		Warning=2,
		Error=3
	}
}
