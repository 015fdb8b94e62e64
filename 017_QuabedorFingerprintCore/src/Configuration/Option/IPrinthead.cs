/*
 * Declares printhead figures: width in dots and millimetres, resolution in dots per inch, print
 * speed range and default, and default start and length.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Option
{

	public interface IPrinthead
	{
		//
		//--==== Printer dependent info: ==--------------------------------
		//

		int		WidthDots{get;}
		double	ResolutionDotsPerInch{get;}
		double  WidthMillimeter{get;}

		int		PrintSpeedMin{get;}
		int		PrintSpeedMax{get;}
		int		PrintSpeedDefault{get;}
		int		XstartDefault{get;}
		int		LengthDefault{get;}
	}
}
