/*
 * Holds one tree entry: key, display text, four column strings, an icon, a folder flag and its own
 * child collection. Constructors are internal, so only this assembly creates nodes, and children
 * are attached through Nodes.
 */
using System.Drawing;

namespace Quabedor.MainGUI
{
	public class DataNode
	{
		private string m_key = "";
		private string m_text = "";
		private string[] m_columnData;
		private DataNodes m_nodes = new DataNodes();
		private Icon m_icon;
		private bool m_folder;

		/// <summary>
		/// ColumnData stays null here, unlike the other two constructors.
		/// </summary>
		internal DataNode()
		{
		}
		
		internal DataNode(string key, string text, bool folder, Icon icon)
		{
			m_key = key;
			m_text = text;
			// Four slots by default, all empty except the third, which reads "[Resident]".
			m_columnData = new string[]{"","","[Resident]",""};
			m_icon = icon;
			m_folder = folder;
		}

		/// <summary>
		/// Chains to the four-argument constructor first so the array exists, then overwrites all
		/// four defaults, including "[Resident]".
		/// </summary>
		internal DataNode(string key, string text, string subText1, string subText2, string subText3, string subText4, bool folder, Icon icon):this(key, text, folder, icon)
		{
			m_columnData[0] = subText1;
			m_columnData[1] = subText2;
			m_columnData[2] = subText3;
			m_columnData[3] = subText4;
		}

		public string Key
		{
			get
			{
				return m_key;
			}
		}
		
		public string Text
		{
			get
			{
				return m_text;
			}
		}

		/// <summary>
		/// Returns the node's own array, so changes made by a caller alter this node.
		/// </summary>
		public string[] ColumnData
		{
			get
			{
				return m_columnData;
			}
		}

		public Icon Icon
		{
			get
			{
				return m_icon;
			}
		}

		public DataNodes Nodes
		{
			get
			{
				return m_nodes;
			}
		}

		public bool IsFolder
		{
			get
			{
				return m_folder;
			}
		}
	}
}
