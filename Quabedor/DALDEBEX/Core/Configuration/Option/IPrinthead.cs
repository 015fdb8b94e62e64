namespace Quabedor.DALDEBEX.Core.Configuration.Option
{
	/// <summary>
	/// Holds printhead specific information of a DaldeBex printer. Print speeds are properties of
	/// the print drivers, not of the printheads, so unlike the Fingerprint printhead this one has
	/// none; it gives the tear bar offset instead.
	/// </summary>
	public interface IPrinthead
	{
		/// <summary>
		/// Recommended active width in dots.
		/// </summary>
		int WidthDots
		{
			get;
		}

		double ResolutionDotsPerInch
		{
			get;
		}

		double WidthMillimeter
		{
			get;
		}

		int LengthDefault
		{
			get;
		}

		int TearBarOffsetDefault
		{
			get;
		}
	}
}
