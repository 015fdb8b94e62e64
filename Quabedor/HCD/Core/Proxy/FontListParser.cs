/*
 * Turns a font listing into FontItem names, parsing once in the constructor and returning the
 * stored array from ItemArray. Parse splits the text into lines, keeps the first word-like run of
 * each line, and drops runs that end in "bytes free" or "bytes used".
 */
namespace Quabedor.HCD.Core.Proxy
{
	using System;
	using System.Collections;
  using System.Text.RegularExpressions;

  /// <summary>
  /// Summary description for FontListParser.
  /// </summary>
  public class FontListParser
  {
    #region attributes & constants
    private FontItem[] _items;
    #endregion

    #region construction & initalization

    public FontListParser(string listing)
		{
			_items = Parse(listing);
		}

    public FontListParser.FontItem[] ItemArray
		{
			get
			{
				return _items;
			}
		}

    public static FontListParser.FontItem[] Parse(string expression)
		{
			ArrayList arrayList = new ArrayList();
			// Three spaces count as a line break, so entries laid out in columns split apart.
			string input = Regex.Replace(expression, "   ", "\r\n");
			string[] strArray = Regex.Split(input, "\r\n");
			foreach (string input1 in strArray)
			{
				// The run starts at a word character and needs at least two characters, so "*
				// Arial.ttf" yields "Arial.ttf".
				Match match = Regex.Match(input1.Trim(), "\\w[\\w \\.\\-]+");
				if (match.Success)
				{
					string name = match.Value;
					if(! match.Value.EndsWith("bytes free")
						&& !match.Value.EndsWith("bytes used"))
					{
						arrayList.Add(new FontListParser.FontItem(name));
					}
				}
			}
			return (FontListParser.FontItem[]) arrayList.ToArray(typeof (FontListParser.FontItem));
		}

    public struct FontItem
    {
      public readonly string Name;

      internal FontItem(string name)
      {
     		this.Name = name;
      }
    }

		#endregion
	}
}
