/*
 * Wraps an ArrayList of child rows for a DataNode, allowing only add, clear, count and
 * enumeration.
 */
using System.Collections;

namespace Quabedor.MainGUI
{
    public class DataNodes
    {
        private ArrayList m_list = new ArrayList();

        internal DataNodes()
        {}
 

        public int Count
        {
            get{return m_list.Count;}
        }

        public DataNode Add(DataNode newNode)
        {
            // Null and duplicate nodes are stored as given, and the same node is returned.
            m_list.Add(newNode);

            return newNode;
        }

        public void Clear()
        {
            m_list.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
    }
}
