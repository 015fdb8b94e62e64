/*
 * Holds an ordered list of raw header keys and one display Column per key, whose caption is
 * translated through AppCfg.Globals. Both constructors reject duplicate keys before building
 * columns, giving each a width of 150 or the supplied width. The indexer, Count, the enumerator
 * and Compare all work on the raw keys, while Columns carries the translated captions.
 */
using System;
using System.Collections;

namespace Quabedor.Shared
{
	/// <summary>
	/// An ItemHeaders class represents the list of headers associated with an object's items.
	/// </summary>
	public class ItemHeaders : IEnumerable
	{
		string[] _headers;
		Column[] _columns;
		string _type = "";
		/// <summary>
		/// Exposed through FirstHeaderWidth; the per-column widths are set independently of it.
		/// </summary>
		int _firstHeaderWidth = 150;

		public ItemHeaders(params string[] headers)
		{
			ValidateHeaders(headers);

			_headers = headers;

			_columns = new Column[headers.Length];

			for (int x=0; x<headers.Length; x++)
			{
				_columns[x] = new Column();
				_columns[x].Width = 150;
				_columns[x].Header = GetTranslatedHeaderString(headers[x].ToString());
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive, e.g. "name" is returned unchanged while "Name" is
		/// replaced by its localized caption.
		/// </summary>
		public string GetTranslatedHeaderString(string header)
		{
			string retVal = header;
			// Unknown headers stay as they are; an empty header gets the description caption.
			if (header == "Name")
			{
				retVal = AppCfg.Globals.GetString("FontImageAPW_ListGrid_Name");
			}
			else if(header == "Image Type")
			{
				retVal = AppCfg.Globals.GetString("Jinxlistview_Header_ImageType");
			}
			else if(header == "Size (KB)")
			{
				retVal = AppCfg.Globals.GetString("Image_List_Size");
			}
			else if(header == "Status")
			{
				retVal = AppCfg.Globals.GetString("FontImageAPW_ListGrid_Status");
			}
			else if(header == "Size (pts)")
			{
				retVal = AppCfg.Globals.GetString("Font_List_Size");
			}
			else if(header == "Height (%)")
			{
				// Only the base word is localized and the unit suffix is appended as is, e.g.
				// "Height (%)" becomes the height caption followed by " (%)".
				retVal = AppCfg.Globals.GetString("Font_ListLabel_Height") + " (%)";
			}
			else if(header == "Width (%)")
			{
				retVal = AppCfg.Globals.GetString("Font_ListLabel_Width") + " (%)";
			}
			else if(header == "Point")
			{
				retVal = AppCfg.Globals.GetString("Font_List_Point");
			}
			else if(header == "Height (in.)")
			{
				retVal =  AppCfg.Globals.GetString("Font_ListLabel_Height_Inch");
			}
			else if(header == "Width (in.)")
			{
				retVal = AppCfg.Globals.GetString("Font_ListLabel_Width_Inch");
			}
			else if(header == "Height (pts)")
			{
				retVal = AppCfg.Globals.GetString("AddFont_Label_Height");
			}
			else if(header == "Width (pts)")
			{
				retVal = AppCfg.Globals.GetString("AddFont_Label_Width");
			}
			else if(header == "Type")
			{
				retVal = AppCfg.Globals.GetString("FontImage_List_Type");
			}
			else if(header == "Description")
			{
				retVal = AppCfg.Globals.GetString("List_ToString_Description");
			}
			else if(header == "Font ID")
			{
				retVal = AppCfg.Globals.GetString("FontImage_List_FontID");
			}
			else if(header == "Short Name")
			{
				retVal = AppCfg.Globals.GetString("FontImage_List_ShortName");
			}
			else if(header == "Language")
			{
				retVal = AppCfg.Globals.GetString("FontImage_List_Language");
			}
			else if(header == "")
			{
				retVal = AppCfg.Globals.GetString("List_ToString_Description");
			}

			return retVal;
		}

		public ItemHeaders(string[] headers, int[] widths)
		{
			// A length mismatch only shows a message box; construction then continues.
			if (headers.Length != widths.Length)
			{
				System.Windows.Forms.MessageBox.Show("The # of headers and widths must match", "Programmer's Error");
			}

			ValidateHeaders(headers);

			_headers = headers;

			_columns = new Column[headers.Length];

			for (int x=0; x<headers.Length; x++)
			{
				_columns[x] = new Column();
				_columns[x].Header = GetTranslatedHeaderString(headers[x].ToString());
				_columns[x].Width = widths[x];
			}
		}

		/// <summary>
		/// Returns true when this object's keys form a prefix of the given object's keys, compared
		/// by position; e.g. keys A,B match A,B,C, but A,B,C do not match A,B.
		/// </summary>
		public bool Compare(ItemHeaders headers)
		{
			// ItemHeaders does not override Equals, so this is a reference check: the same
			// instance matches at once.
			if (headers.Equals(this))
			{
				return true;
			}
			else 
			{
				if (_headers.Length > headers._headers.Length)
				{
					return false;
				}

				for (int x=0; x<_headers.Length; x++)
				{
					if (_headers[x] != headers[x])
					{
						return false;
					}
				}

				return true;
			}
		}

		public string this[int index]
		{
			get {
				 return _headers[index];
			}
		}

		public int Count
		{
			get 
			{
				return _headers.Length;
			}
		}
		public int FirstHeaderWidth
		{
			get 
			{
				return _firstHeaderWidth;
			}
			set 
			{
				_firstHeaderWidth = value;
			}
		}

		public Column[] Columns
		{
			get 
			{
				return _columns;
			}
		}

		public string Type
		{
			get 
			{
				return _type;
			}
			set 
			{
				_type = value;
			}
		}
		/// <summary>
		/// Throws ApplicationException with a localized message on the first repeated key;
		/// Hashtable keys compare case-sensitively here, so "Name" and "name" both pass.
		/// </summary>
		private void ValidateHeaders(string[] headers)
		{
			Hashtable ht = new Hashtable();

			foreach (string header in headers)
			{
				try 
				{
					// Hashtable.Add throws ArgumentException for an existing key; a null key
					// raises ArgumentNullException, a subclass, so it is reported the same way.
					ht.Add(header, header);
				}
				catch (ArgumentException e)
				{
					throw new ApplicationException(AppCfg.Globals.GetString("ItemHeaders_ValidateHeaders_ApplicationException_DuplicateItem"), e);
				}
			}
		}

		/// <summary>
		/// Enumerates the raw keys, not the Column objects.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _headers.GetEnumerator();
		}
		/// <summary>
		/// Display data for one column: its translated caption and its width.
		/// </summary>
		public class Column
		{
			string _header = string.Empty;
			int _width;
			public int Width
			{
				get 
				{
					return _width;
				}
				set 
				{
					_width = value;
				}
			}

			public string Header
			{
				get 
				{
					return _header;
				}
				set 
				{
					_header = value;
				}
			}
		}
	}
}
