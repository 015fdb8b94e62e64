/*
 * Carries a selection object through an event, and keeps a name-to-data set of selections that
 * round-trips through XML. GetObjectData writes a Selections element with one SelectionItem per
 * entry, holding Key and SelectionData attributes. The string constructor reads those attributes
 * back into the same Hashtable.
 */
using System.Xml;
using System.Collections;
using System.Windows.Forms.VisualStyles;

namespace Quabedor.MainGUI
{
	public class SelectionChangedEventArgs
	{
		private object _selection = null;
		public SelectionChangedEventArgs(object selection)
		{
			_selection = selection;
		}

		public object Selection
		{
			get {return _selection;}
		}
	}

	public class SelectionData : System.Collections.IEnumerable
	{
		/// <summary>
		/// Keys and values are both strings. Hashtable order is unspecified, so the XML item order
		/// need not match the order of insertion.
		/// </summary>
		System.Collections.Hashtable _data = new Hashtable();
		public SelectionData(string objectData)
		{
			XmlDocument doc = new XmlDocument();
			// A null XmlResolver keeps the parser from resolving external resources while loading.
			doc.XmlResolver = null;
			doc.LoadXml(objectData);
			System.Xml.XmlNodeList nodeList = doc.GetElementsByTagName("SelectionItem");
			foreach (XmlNode node in nodeList)
			{
                // A repeated Key makes Hashtable.Add throw. A missing attribute makes the indexer
                // return null, so the following .Value throws.
                _data.Add(node.Attributes["Key"].Value, node.Attributes["SelectionData"].Value);
			}
		}

		public SelectionData()
		{
		}

		public void Add(string name, string data)
		{
			// Throws if the name already exists.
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
				// An unknown name yields null rather than an exception.
				return (string)_data[name];
			}
		}

		public int Count
		{
			get {return _data.Count;}
		}
		
		public string GetObjectData()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement nameNode = doc.CreateElement("Selections");
			doc.AppendChild(nameNode);

			foreach (System.Collections.DictionaryEntry kvp in _data)
			{
				XmlElement selectionItemNode = doc.CreateElement("SelectionItem");
				nameNode.AppendChild(selectionItemNode);

                XmlAttribute itemKey = doc.CreateAttribute("Key");
                selectionItemNode.Attributes.Append(itemKey);
                itemKey.Value=(string)kvp.Key;
				
				XmlAttribute itemValue = doc.CreateAttribute("SelectionData");
				selectionItemNode.Attributes.Append(itemValue);
				itemValue.Value = (string)kvp.Value;
			}

            return doc.OuterXml;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Enumerates only the stored data strings, not the names.
			return _data.Values.GetEnumerator();
		}
	}
}
