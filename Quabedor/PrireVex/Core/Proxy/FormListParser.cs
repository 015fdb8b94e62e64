/*
 * Splits a device's form-list text into FormItem names. Runs of three spaces are turned into line
 * breaks and the text is split on CRLF. The first piece is skipped, and each remaining non-blank
 * piece is trimmed and kept as one item.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Quabedor.PrireVex.Core.Proxy
{
	public class FormListParser
	{
		public struct FormItem
		{
			public readonly String Name;

			internal FormItem(String name)
			{
				Name = name;
			}
		}

		FormItem[] _items;
		public FormListParser(String expression)
		{
			_items = Parse(expression);
		}

		public FormItem[] ItemArray
		{
			get{return _items;}
		}

		public static FormItem[] Parse(String expression)
		{
			ArrayList list = new ArrayList();

			// Replace '   ' with \r\n because form names could be seperated by a single space
			String exp = Regex.Replace(expression, "   ", "\r\n");

			String[] names = Regex.Split(exp, "\r\n");
			// Ignore reply from device
			for(int i = 1; i < names.GetLength(0); i++)
			{
				if(names[i].ToString().Trim() != "")
				{
					// The pattern matches any trimmed text, so each non-blank line becomes an item
					// unchanged.
					Match m = Regex.Match(names[i].ToString().Trim(), @".+|");

					if(m.Success)
					{
						string name = m.Value;
						list.Add(new FormItem(name));
					}
				}
			}

			return (FormItem[])list.ToArray(typeof(FormItem));
		}
	}
}
