namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// Holder for network interface boards.
	/// </summary>
	public class NicBoardHolder : HolderBase
	{
		/// <summary>
		/// A holder only accepts options whose GetOptionHolderType returns exactly this type.
		/// </summary>
		public NicBoardHolder() {}
	}

	/// <summary>
	/// Holder for printheads.
	/// </summary>
	public class PrintheadHolder : HolderBase
	{
		public PrintheadHolder() {}
	}
}
