/*
 * Keeps name-to-string pairs in a Hashtable and converts them to and from XML. Each pair is a
 * SelectionItem element with Key and SelectionData attributes under a Selections root. The string
 * constructor reads that form, and GetObjectData writes it. Enumeration yields the values only.
 */
using System;
using System.Collections;
using System.Xml;

namespace Quabedor.MainGUI
{
	[Serializable]
	public class SelectionData : IEnumerable
	{
		/// <summary>
		/// Reads SelectionItem elements at any depth. A repeated Key makes Hashtable.Add throw, and
		/// a missing attribute fails at .Value.
		/// </summary>
		public SelectionData(string objectData)
		{
			XmlDocument xd = new XmlDocument();
			xd.LoadXml(objectData);
			XmlNodeList nodeList = xd.GetElementsByTagName("SelectionItem");
			foreach (XmlNode node in nodeList)
			{
				_data.Add(node.Attributes["Key"].Value, node.Attributes["SelectionData"].Value);
			}
		}

		public SelectionData()
		{
		}

		public void Add(string name, string data)
		{
			_data.Add(name, data);
		}

		public void Remove(string name)
		{
			_data.Remove(name);
		}

		public string this[string name]
		{
			get
			{
				// Returns null for a name that was never added.
				return (string)_data[name];
			}
		}

		public int Count
		{
			get
			{
				return _data.Count;
			}
		}

		/// <summary>
		/// Element order follows the Hashtable, not insertion order; Add("a","1") gives
		/// &lt;Selections&gt;&lt;SelectionItem Key="a" SelectionData="1" /&gt;&lt;/Selections&gt;.
		/// </summary>
		public string GetObjectData()
		{
			XmlDocument xd = new XmlDocument();
			XmlElement selections = xd.CreateElement("Selections");
			xd.AppendChild(selections);
			
			foreach(DictionaryEntry sd in _data)
			{
				XmlElement selection = xd.CreateElement("SelectionItem");
				selections.AppendChild(selection);
				XmlAttribute key = xd.CreateAttribute("Key");
				selection.Attributes.Append(key);
				key.Value = (string)sd.Key;

				XmlAttribute selectionData = xd.CreateAttribute("SelectionData");
				selection.Attributes.Append(selectionData);
				selectionData.Value = (string)sd.Value;
			}
			return xd.OuterXml;
		}

		private Hashtable _data = new Hashtable();
		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return _data.Values.GetEnumerator();
		}

		#endregion
	}
}
