/*
 * Holds one tree row with key, text, icon, folder flag, four column strings and child rows, all
 * set at construction and read through getters.
 */
using System.Drawing;

namespace Quabedor.MainGUI
{
    public class DataNode
    {
        private string   []m_columnData;
        private string m_key = "";
        private string m_text = "";
        private Icon m_icon = null;
        private DataNodes m_nodes = new DataNodes();
        private bool m_folder = false;


        /// <summary>
        /// Leaves m_columnData null, so ColumnData returns null for rows made this way.
        /// </summary>
        internal DataNode()
        {}
        
        internal DataNode(string key, string text, bool folder, Icon icon)
        {
            m_key = key;
            m_text = text;
            // By default the third column reads "[Resident]" and the others are empty.
            m_columnData = new string[]{"", "", "[Resident]", ""};
            m_icon = icon;
            m_folder = folder;
        }


        /// <summary>
        /// Chains to the four-argument constructor first, so the array exists before all four
        /// entries are overwritten.
        /// </summary>
        internal DataNode(string key, string text, string subText1, string subText2, string subText3, string subText4, bool folder, Icon icon): this(key, text, folder, icon)
        {
            m_columnData[0] = subText1;
            m_columnData[1] = subText2;
            m_columnData[2] = subText3;
            m_columnData[3] = subText4;
        }
 

        public string Key
        {
            get{return m_key;}
        }

        public string Text
        {
            get{return m_text;}
        }

        public string[] ColumnData
        {
            // Returns the array itself, so changes made by callers show in this row.
            get{return m_columnData;}
        }

        public Icon Icon
        {
            get{return m_icon;}
        }
        
        public DataNodes Nodes
        {
            get{return m_nodes;}
        }
        
        public bool IsFolder
        {
            get{return m_folder;}
        }
    }
}
