/*
 * Describes a named group of tree nodes and a keyed collection of such groups, with XML
 * round-tripping for both. A Group carries an Id, name, description and text, loads a folder icon
 * on demand, and serializes to one Group element that holds those four values as attributes.
 * GroupCollection stores groups in a Hashtable by key, writes them inside a Groups element, and
 * reads back every Group element it finds, rebuilding each one through Group.Deserialize with its
 * saved Id.
 */
using System;
using System.Collections;
using System.Xml;

using Quabedor.Shared;

namespace Quabedor
{
    #region GROUP class
    public class Group : IDisposable
    {
        #region Member Variables
        private string _id;
        private string _description="";
        private string _name;
        private string _text="";
        private Icons _icons;
        private ToolCollection _tools = new ToolCollection();
        private bool _disposed=false;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the given Id, which Deserialize relies on to restore a saved group; the parameter
        /// order differs from the three-argument constructor, where name comes first.
        /// </summary>
        public Group( string id, string name, string description, string text ) 
        {
            _id = id;
            _text = text;
            _description = description;
            _name = name;
        }
        /// <summary>
        /// Gives a new group a fresh GUID as its Id.
        /// </summary>
        public Group( string name, string description, string text ) 
        {
            _id = System.Guid.NewGuid().ToString();
            _text = text;
            _description = description;
            _name = name;
        }
        #endregion

        #region Properties
        public string Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Loads the folder icon on first read; if that fails the error is swallowed, null is
        /// returned and the next read tries again.
        /// </summary>
        public Icons Icons
        {
            get
            {
                if( _icons == null )
                {
                    try 
                    {
                        _icons = new Icons( "folder" );
                    }
                    catch (Exception)
                    {                        
                    }
                }
                return _icons;
            }
        }

        /// <summary>
        /// Returns the cached icon without loading it, so it stays null until Icons has been read
        /// successfully.
        /// </summary>
        public Icons ExpandedIcons
        {
            get
            {
                return _icons;
            }
        }

        public string Description 
        {
            get
            {
                return _description;
            }
        }

        public string Name 
        {
            get
            {
                return _name;
            }
        }

        public string Text 
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        public ToolCollection Tools
        {
            get
            {
                return _tools;
            }
        }

        /// <summary>
        /// Builds a new single-column header list, Description, on every read.
        /// </summary>
        public ItemHeaders ItemHeaders
        {
            get
            {
                string[] ss = {"Description"};
                return new ItemHeaders(ss);
            }
        }
        #endregion

        public bool IsMovable()
        {
            return true;
        }

        /// <summary>
        /// Writes all four attributes that Deserialize requires, with the Id stored as GroupId.
        /// </summary>
        public string Serialize()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement groupElement = doc.CreateElement( "Group" );
            doc.AppendChild( groupElement );

            XmlAttribute attribute = doc.CreateAttribute("Name");
            attribute.Value = _name;
            groupElement.Attributes.Append(attribute);

            attribute = doc.CreateAttribute("GroupId");
            attribute.Value = _id;
            groupElement.Attributes.Append(attribute);

            attribute = doc.CreateAttribute("Description");
            attribute.Value = _description;
            groupElement.Attributes.Append(attribute);

            attribute = doc.CreateAttribute("Text");
            attribute.Value = _text;
            groupElement.Attributes.Append(attribute);

            return doc.OuterXml;
        }

        /// <summary>
        /// Each of the four attributes is required: for a missing one the indexer returns null and
        /// reading Value throws NullReferenceException.
        /// </summary>
        internal static Group Deserialize( string xml )
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml( xml );
            XmlElement group = doc["Group"];
            string name = group.Attributes["Name"].Value;
            string id = group.Attributes["GroupId"].Value;
            string description = group.Attributes["Description"].Value;
            string text = group.Attributes["Text"].Value;

             return new Group(id , name, description,  text); 
        }
        
        #region IDisposable Members

        /// <summary>
        /// Releases the resources held by the group.
        /// </summary>
        public void Dispose()
        {
             Dispose(true); //Dispose from outside
             GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose managed resourses.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Holds nothing to release; both paths only record the disposed state.
            if(!_disposed) 
            {		                              
            }
            _disposed=true;
        }

        ~Group() 
        { 
            Dispose( false );
        }
        #endregion
    }
    #endregion

    #region GROUP COLLECTION class
    public class GroupCollection : IEnumerable
    {
        #region Member Variables
        private Hashtable _groups = new Hashtable();
        #endregion

        internal GroupCollection()
        {
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException for a key already present and
        /// ArgumentNullException for a null key; the catch rethrows these unchanged.
        /// </summary>
        public void Add( string key, Group group )
        {
            try
            {
                _groups.Add( key, group );
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removing a key that is not present does nothing.
        /// </summary>
        internal void Remove( string key ) 
        {
            try 
            {
                _groups.Remove( key );
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Finds the key of the first entry equal to the group and removes it; Group declares no
        /// Equals override, so only the same instance matches.
        /// </summary>
        internal void Remove( Group group )
        {
            if( _groups.ContainsValue( group ) ) 
            {
                string k = null;
                foreach( DictionaryEntry d in _groups ) 
                {
                    Group g = (Group)d.Value;
                    if( g.Equals( group ) ) 
                    {
                        k = (string)d.Key;
                        break;
                    }
                }
                _groups.Remove( k );
            }
        }

        public int Count 
        {
            get 
            {
                return _groups.Count;
            }
        }
        #region IEnumerable implementation
        public IEnumerator GetEnumerator()
        {
            return _groups.Values.GetEnumerator();
        }
        #endregion

        #region indexers
        /// <summary>
        /// Returns null for an unknown key.
        /// </summary>
        public Group this[string key]
        { 
            get 
            { 
                return (Group)_groups[key]; 
            }
        } 

        /// <summary>
        /// Walks the Hashtable enumerator, whose order is not insertion order, so an index means
        /// something only until the collection changes; for index 2 the enumerator moves once
        /// before the loop and twice inside it, and indices outside 0 to Count-1 throw
        /// IndexOutOfRangeException.
        /// </summary>
        public Group this[int index]
        { 
            get 
            {
                Group to_return = null;
                if( index > _groups.Count - 1 || index < 0 )
                    throw new IndexOutOfRangeException( "" );
                IDictionaryEnumerator etor = _groups.GetEnumerator();
                etor.Reset();
                etor.MoveNext();
                for( int i = 0; i <= index; i++ )
                {
                    if( i == index )
                        to_return = (Group)etor.Value;
                    else
                        etor.MoveNext();
                }
                return to_return;
            }
        } 
        #endregion

        #region Serialization

        public string Serialize()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement groups = doc.CreateElement( "Groups" );
            doc.AppendChild( groups );
            // Groups are written in the Hashtable's enumeration order, each re-imported from its
            // own serialized document.
            foreach ( Group g in this )
            {
                XmlDocument d = new XmlDocument();
                d.LoadXml( g.Serialize() );
                XmlElement gnode = d["Group"];
                XmlElement newGNode = (XmlElement)doc.ImportNode( gnode, true );
                groups.AppendChild( newGNode );
            }
            return doc.OuterXml;
        }

        public void Deserialize(string data)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml( data );
            try
            {
                // Group elements are found at any depth; a repeated Id makes Add throw after the
                // earlier groups have already been added.
                XmlNodeList groupList = doc.GetElementsByTagName( "Group" );
                for( int i = 0; i < groupList.Count; i++ )
                {
                    Group group = Group.Deserialize( groupList[i].OuterXml );
                    Add( group.Id, group );
                }
            }
            catch ( Exception )
            {
                throw;
            }
        }
        #endregion
    }
    #endregion
}
