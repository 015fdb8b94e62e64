/*
 * Declares two internal structs that hold font attributes as private strings, including size
 * values such as height and width.
 */
using Quabedor.Communication;
using Quabedor.HCD.Core;

namespace Quabedor.HCD.Core.UserInterface
{
	internal struct DaldebexFont
	{
		private string id;
		private string sysFont;
		private string height;
		private string width;
		private string sHeight;
	}

	internal struct IPLFont
	{
		private string _id;
		private string _fntName;
		private string _sysFont;
		private string _point;
		private string _height;
		private string _width;

	}

}
