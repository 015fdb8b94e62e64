/*
 * Turns an image listing into ImageItem names, parsing once in the constructor and returning the
 * stored array from ItemArray. Parse works like FontListParser.Parse: three spaces or CRLF end an
 * entry, each entry keeps its first word-like run, and runs ending in "bytes free" or "bytes used"
 * are dropped.
 */
namespace Quabedor.HCD.Core.Proxy
{
	using System;
	using System.Collections;
  using System.Text.RegularExpressions;

  /// <summary>
  /// Summary description for ImageListParser.
  /// </summary>
  public class ImageListParser
  {
    #region attributes & constants
    private ImageItem[] _items;
    #endregion

    #region construction & initalization

    public ImageListParser(string expression)
		{
			this._items = ImageListParser.Parse(expression);
		}

    public ImageListParser.ImageItem[] ItemArray
		{
			get
			{
				return this._items;
			}
		}

    public static ImageListParser.ImageItem[] Parse(string expression)
		{
			ArrayList arrayList = new ArrayList();
			string input = Regex.Replace(expression, "   ", "\r\n");
			string[] strArray = Regex.Split(input, "\r\n");
			foreach (string input1 in strArray)
			{
				// Lines with no run of two or more word, space, dot or hyphen characters add
				// nothing.
				Match match = Regex.Match(input1.Trim(), "\\w[\\w \\.\\-]+");
				if (match.Success)
				{
					string name = match.Value;
					if(! match.Value.EndsWith("bytes free")
						&& !match.Value.EndsWith("bytes used"))
					{
						arrayList.Add(new ImageItem(name));
					}
				}
			}
			return (ImageListParser.ImageItem[]) arrayList.ToArray(typeof (ImageListParser.ImageItem));
		}

    public struct ImageItem
    {
      public readonly string Name;

      /// <summary>
      /// Calling this() sets every field to its default before Name is assigned.
      /// </summary>
      internal ImageItem(string name)
        : this()
      {
      this.Name = name;
      }
    }

		#endregion
	}
}
