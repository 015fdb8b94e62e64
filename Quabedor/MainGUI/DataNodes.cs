/*
 * Stores DataNode objects in insertion order, without checking for duplicates; Add returns its
 * argument, and GetEnumerator lets foreach walk the nodes.
 */
using System.Collections;

namespace Quabedor.MainGUI
{
	public class DataNodes
	{
		private ArrayList			m_list = new ArrayList();

		internal DataNodes(){}

        public int Count { get { return m_list.Count; } }

		public DataNode Add( DataNode newNode ) { m_list.Add( newNode ); return newNode; }
		public void		Clear() { m_list.Clear(); }

		public IEnumerator		GetEnumerator() { return m_list.GetEnumerator(); }
	}
}
