/*
 * Keeps recent Message objects oldest first, dropping from the front so the count stays within
 * Capacity (default 10), and finds them by ID or returns the newest.
 */
using System.Collections;

namespace Quabedor.Fensanor.IPL2770.PrinterCore
{
	internal class Queue
	{
		private ArrayList _list = new ArrayList();
		private int _capacity = 10;

		/// <summary>
		/// Trims to Capacity minus one before adding, so a full list of 10 loses its oldest entry
		/// and ends at 10 again. A Capacity of 0 or less still keeps the new item.
		/// </summary>
		public int Add(Message msgObj)
		{
			adjustNumOfElements(_capacity > 0 ? _capacity - 1 : 0);
			return _list.Add(msgObj);
		}

		public int Count
		{
			get {return _list.Count;}
		}

		public int Capacity
		{
			get {return _capacity;}
			set 
			{
				_capacity = value;
				adjustNumOfElements(_capacity);
			}
		}

		public Message GetByID(int id)
		{
			foreach(Message msgObj in _list)
			{
				if (msgObj.ID == id)
				{
					return msgObj;
				}
			}
			return null;
		}

		public Message GetLastMessage()
		{	
			// Throws ArgumentOutOfRangeException when the list is empty.
			return (Message)_list[_list.Count-1];
		}

		/// <summary>
		/// Adjust number of elements in the queue
		/// </summary>
		/// <param name="NumOfItems"></param>
		private void adjustNumOfElements(int NumOfItems)
		{
			if (_list.Count > NumOfItems) 
			{
				_list.RemoveRange(0, _list.Count - NumOfItems);
			}
		}
	}
}
