using System;
using System.Collections;
using System.Collections.Specialized;

namespace Quabedor
{
	/// <summary>
	/// A keyed list that keeps insertion order: items are reached by key or by index, and
	/// enumeration yields the values in the order they were added.
	/// </summary>
	public class Hashlist : IEnumerable
	{
		private OrderedDictionary _items = new OrderedDictionary();

		public int Count
		{
			get { return _items.Count; }
		}

		public object this[int index]
		{
			get { return _items[index]; }
			set { _items[index] = value; }
		}

		public object this[object key]
		{
			get { return _items[key]; }
			set { _items[key] = value; }
		}

		public ICollection Keys
		{
			get { return _items.Keys; }
		}

		public ICollection Values
		{
			get { return _items.Values; }
		}

		public void Add(object key, object value)
		{
			_items.Add(key, value);
		}

		public void Remove(object key)
		{
			_items.Remove(key);
		}

		public void Clear()
		{
			_items.Clear();
		}

		public bool ContainsKey(object key)
		{
			return _items.Contains(key);
		}

		public bool ContainsValue(object value)
		{
			foreach (object item in _items.Values)
			{
				if (Object.Equals(item, value))
					return true;
			}
			return false;
		}

		public IEnumerator GetEnumerator()
		{
			return _items.Values.GetEnumerator();
		}
	}
}
