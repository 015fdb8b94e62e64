/*
 * Holds an ordered set of column header names, each with a width, and rejects duplicate names and
 * the reserved name "name" in any letter case. The header strings and the Column objects are built
 * together in the constructors and stay aligned by index. No member adds or removes headers
 * afterwards.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Quabedor.Shared
{
	public class ItemHeaders : IEnumerable
	{
		string[] _headers;
		Column[] _columns;
		/// <summary>
		/// Separate from the column widths; changing it does not touch Columns.
		/// </summary>
		int _firstHeaderWidth = 150;

		public ItemHeaders(string[] headers)
		{
			ValidateHeaders(headers);

			_headers = headers;
			_columns = new Column[headers.Length];
			for (int i = 0; i < headers.Length; i++)
			{
				_columns[i] = new Column();
				_columns[i].Width = 150;
				_columns[i].Header = headers[i].ToString();
			}
		}

		public ItemHeaders(string[] headers, int[] widths)
		{
			// A length mismatch only shows a message box and construction continues, so widths
			// must have at least as many entries as headers.
			if (headers.Length != widths.Length)
			{
				MessageBox.Show("The # of headers and widths must match","Programmer's Error");
			}

			ValidateHeaders(headers);

			_headers = headers;
			_columns = new Column[headers.Length];
			for (int i = 0; i < headers.Length; i++)
			{
				_columns[i] = new Column();
				_columns[i].Header = headers[i].ToString();
				_columns[i].Width = widths[i];
			}
		}

		/// <summary>
		/// True for the same instance, since ItemHeaders does not override Equals, or when this
		/// set's headers are a case-sensitive prefix of the other's. For example, ["A","B"] against
		/// ["A","B","C"] gives true, and the reverse gives false.
		/// </summary>
		public bool Compare(ItemHeaders headers)
		{
			if (headers.Equals(this))
			{
				return true;
			}

			if(_headers.Length>headers._headers.Length)
			{
				return false;
			}

			for (int i = 0; i < _headers.Length; i++)
			{
				if (_headers[i]!=headers[i])
				{
					return false;
				}
			}
			return true;
		}

		public string this[int index]
		{
			get {return _headers[index];}
		}

		public int Count
		{
			get {return _headers.Length;}
		}

		public int FirstHeaderWidth
		{
			get {return _firstHeaderWidth;}
			set {_firstHeaderWidth = value;}
		}

		public Column[] Columns
		{
			get {return _columns;}
		}

		private void ValidateHeaders(string[] headers)
		{
			// Hashtable.Add throws on a repeated key, which is rethrown as an
			// ApplicationException. That check is case-sensitive, so "Size" and "size" both pass,
			// while the reserved-name check ignores case.
			Hashtable _headersHashTable = new Hashtable();

			foreach(string headerItem in headers)
			{
				try
				{
					_headersHashTable.Add(headerItem,headerItem);
				}
				catch(ArgumentException ex)
				{
					throw new ApplicationException("Duplicate item in header array",ex);
				}

				if (headerItem.ToLower() == "name")
				{
					throw new ApplicationException("\"Name \" cannot be used as header value because it is reserved");
				}
			}
		}

		public class Column
		{
			private int _width;
			private string _header = string.Empty;

			public int Width
			{
				get {return _width;}
				set {_width = value;}
			}

			public string Header
			{
				get {return _header;}
				set {_header = value;}
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _headers.GetEnumerator();
		}
	}
}
