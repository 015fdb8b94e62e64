/*
 * Holds one row of display data: a key, a text, four column strings, an icon, a folder flag and a
 * child collection. Values are set only through internal constructors and read through getters.
 */
using System.Drawing;

namespace Quabedor.MainGUI
{
	/// <summary>
	/// This class is used as a placeholder for data represented in DataView
	/// </summary>
	public class DataNode
	{
		private string[]						m_columnData;
		private string							m_key		= "";
		private string							m_text		= "";
		private DataNodes						m_nodes		= new DataNodes();
		private Icon							m_icon;
		private bool							m_folder;

		/// <summary>
		/// Leaves m_columnData null, so ColumnData returns null for nodes built this way, while key
		/// and text stay empty strings.
		/// </summary>
		internal DataNode(){}
		internal DataNode( string key, string text, bool folder, Icon icon )
		{
			m_key			= key; 
			m_text			= text;
			// The four default column strings are empty except the third, which gets a marker; the
			// eight-argument constructor then overwrites all four.
			m_columnData	= new string[]{"","","[Resident]",""};
			m_icon			= icon; 
			m_folder		= folder;
		}

		internal DataNode( string key, string text, string subText1, string subText2, string subText3, string subText4, bool folder, Icon icon ) : this(key, text, folder, icon)
		{
			m_columnData[0] = subText1;
			m_columnData[1] = subText2;
			m_columnData[2] = subText3;
			m_columnData[3] = subText4;
		}

		public string		Key			{ get{return m_key; } }
		public string		Text		{ get{return m_text; } }
		public string[]		ColumnData	{ get{return m_columnData; } }
		public Icon			Icon		{ get{return m_icon; } }
		public DataNodes	Nodes		{ get{return m_nodes; } }
		public bool			IsFolder	{ get{return m_folder; } }
	}
}
