/*
 * Represents a font known by name only; every constructor except the three-argument one sets size
 * 0 and description Font.
 */
using Quabedor.Fingerprint.Core.Proxy;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Summary description for Font.
	/// </summary>
	public class Font: ResourceBase
	{
		public Font(FontListParser.FontItem item): base(item.Name, 0, "Font")
		{
		}

		public Font(string name): base(name, 0, "Font")
		{
		}

		public Font(string name,int size, string description): base(name, size, description)
		{
		}
	}
}
