/*
 * Ordered, growable list of DataNode children; Add returns its argument so setup can continue on
 * the result.
 */
using System.Collections;

namespace Quabedor.MainGUI
{
	public class DataNodes
	{
		private ArrayList m_list = new ArrayList();

		internal DataNodes()
		{
		}

		public int Count
		{
			get
			{
				return m_list.Count;
			}
		}

		public DataNode Add(DataNode newNode)
		{
			m_list.Add(newNode);
			return newNode;
		}

		public void Clear()
		{
			m_list.Clear();
		}

		/// <summary>
		/// Enables foreach; changing the list mid-enumeration makes the enumerator throw.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_list.GetEnumerator();
		}
	}
}
