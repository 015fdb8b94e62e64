using System.Collections;

namespace Quabedor.Carnival.IPL1152.PrinterCore
{
    /// <summary>
    /// The Queue class
    /// Warning - this class/file should not be touched unless needed.  It must remain the same between projects
    /// </summary>
    internal class Queue
	{
        private ArrayList _list = new ArrayList();
        private int _capacity = 10;

        #region Constructors
        public Queue()
		{
        }
        #endregion // Constructors

        public int Add(Message msgObj)
        {
            // Trims to one below capacity first, so the list holds at most Capacity items (and
            // never fewer than the new one) after the add.
            adjustNumOfElements(_capacity > 0 ? _capacity - 1 : 0);
            return _list.Add(msgObj);
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public int Capacity
        {
            get { return _capacity; }
            set
            {
                _capacity = value;
                // A smaller capacity removes the oldest items at once. A capacity of 0 empties the
                // list.
                adjustNumOfElements(_capacity);
            }
        }

        public Message GetByID(int id)
        {
            // Returns the first match in arrival order, so with duplicate IDs the oldest entry
            // wins.
            foreach (Message currentMsg in _list)
            {
                if (currentMsg.ID == id)
                    return currentMsg;
            }
            return null;
        }

        public Message GetLastMessage()
        {
            // Throws if the list is empty, since the index becomes -1.
            return(Message)_list[_list.Count - 1];
        }

        //Adjust the number of msg in the list to NumOfItem.  Calling it with 0 will clean the list
        //of all items (like Clear, but not)
        private void adjustNumOfElements(int NumOfItems)
        {
            //remove any existing messages above the desired number
            if (_list.Count > NumOfItems)
            {
                // Drops the oldest entries from the front. With 12 items and a target of 10, it
                // removes 2 and keeps the newest 10.
                _list.RemoveRange(0, _list.Count - NumOfItems);
            }
        }
	}
}
