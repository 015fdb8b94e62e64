/*
 * Turns an image listing reply into Image resources, marked RESIDENT when the L field is R and
 * INSTALLED otherwise. After the listing marker, '}' and carriage returns are removed, the text is
 * split on ';' and each non-empty entry is matched. The description comes from a separate US:
 * match that runs up to the next comma and is trimmed. The constructor parses at once, and
 * ItemArray returns that list.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

using Quabedor.ESCP.Core.Configuration.Resource;

namespace Quabedor.ESCP.Core.Proxy
{
	/// <summary>
	/// Summary description for ImageListParser.
	/// </summary>
	public class ImageListParser
	{
		#region Private
		private ArrayList _items;
		#endregion Private

		#region Public
		public ImageListParser(string listing)
		{
			_items = Parse(listing);
		}

		public ArrayList ItemArray {get {return _items;} }

		public static ArrayList Parse(string expression)
		{
			ArrayList list = new ArrayList();
			// Only "\r\n" and "\r" are removed, so a lone '\n' stays in the entry text.
			string data = expression.Replace("{GR!", "").Replace("}","").Replace("\r\n","").Replace("\r","");
			string[] items = Regex.Split(data, ";");
			if (data.Length != 0)
			{
				foreach (string item in items)
				{
                    if (item.Length != 0)
                    {
                        try
					{
						Match match = Regex.Match(item, "N5:(?<name>.+),N1:(?<charName>.)\\((?<charNum>\\w+)\\),L:(?<resident>[D|R]),");
						string name = match.Groups["name"].ToString();
						if (match.Success)
						{
							char charNum = (char)Int32.Parse(match.Groups["charNum"].ToString(), System.Globalization.NumberStyles.HexNumber);
							// An entry without a US: field is left out of the list even when the
							// main pattern matched.
							Match descriptionMatch = Regex.Match(item, "US:(?<description>[^,]*)");
                            if(descriptionMatch.Success)
						    {
                                string description = descriptionMatch.Groups["description"].ToString();
                                description = description.Trim();

							if (match.Groups["resident"].ToString().Equals("R"))
								list.Add(new Image(name,
									charNum,
									description,
									"",
									ResourceBase.ResourceState.RESIDENT));
							else
								list.Add(new Image(name,
									charNum,
									description,
									"",
									ResourceBase.ResourceState.INSTALLED));
						    }
						}
					}
					catch {}
				    }
                }
            }

			return list;
		}
		#endregion Public
    }
}
