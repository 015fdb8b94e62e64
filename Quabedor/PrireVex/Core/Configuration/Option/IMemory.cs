using System;

namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// Memory is typically installed in an option holder.
	/// </summary>
	public interface IMemory
	{
		/// <summary>
		/// Given in kilobytes, unlike resource sizes, which are in bytes.
		/// </summary>
		int Size {get;}	// in kbytes
	}
}
