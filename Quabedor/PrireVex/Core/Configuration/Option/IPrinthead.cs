namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// Printhead characteristics are various from printer to printer. 
	/// The values are made available via the IPrinthead interface. 
	/// Printhead width is expressed in dots.
	/// </summary>
	public interface IPrinthead
	{
		int WidthDots {get;} 
		/// <summary>
		/// Width in millimetres follows from dots and resolution, e.g. 832 dots at 203 dpi is about
		/// 104 mm.
		/// </summary>
		double ResolutionDotsPerInch {get;}

		double WidthMillimeter {get;}
		int LengthDefault { get;}
		int LengthMax { get;}

		int WidthDefault { get;}
		int WidthMin { get;}
		int WidthMax { get;}
	}
}
