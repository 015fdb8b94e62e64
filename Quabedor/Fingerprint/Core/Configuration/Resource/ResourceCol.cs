/*
 * Keeps an ordered list of resources with unique IDs, change notification and XML persistence.
 * Add, RemoveByID, RemoveAt and Clear set Changed and report through OnChange. OnChange raises
 * Change at once or, between BeginBatchUpdate and EndBatchUpdate, defers to one collection-wide
 * event. The constructor fills the list from a default listing. CopyData and LoadXml replace or
 * merge content inside a batch, and GetXML writes the form that LoadXml reads.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.IO;
    using Quabedor.Fingerprint.Core.Proxy;

    /// <summary>
    /// Collection for <see cref="ResourceBase"/> objects.
    /// </summary>
    public class ResourceCol : IEnumerable
    {
        /// <summary>
        /// List for storing <see cref="ResourceBase"/>.
        /// </summary>
        private ArrayList _list = new ArrayList();

        /// <summary>
        /// Set by Add, RemoveByID, RemoveAt and Clear; cleared only by ResetChangedStatus.
        /// </summary>
        private bool _changed;
        /// <summary>
        /// While true, OnChange records changes instead of raising Change.
        /// </summary>
        private bool _batchUpdate;
        /// <summary>
        /// Records whether any change was suppressed since the last BeginBatchUpdate.
        /// </summary>
        private bool _changedByBatchUpdate;

        #region events
        /// <summary>
        /// Event which get fired when data changed.
        /// </summary>
        public event ChangeEventHandler Change;
        #endregion
        public ResourceCol()
        {
            // Change has no subscribers yet, and LoadDefaultData suppresses events anyway. After
            // construction, Changed is already true because Clear and Add set it.
            LoadDefaultData();
        }

        /// <summary>
        /// Batches do not nest: a second Begin restarts tracking, and the first End closes the
        /// batch.
        /// </summary>
        public void BeginBatchUpdate()
        {
            _batchUpdate = true;
            _changedByBatchUpdate = false;
        }

        public void EndBatchUpdate()
        {
            bool statusChange = _batchUpdate;

            _batchUpdate = false;

            // An End without a matching Begin, or a batch with no changes, raises nothing.
            // Otherwise one event with no resource tells listeners that the whole collection
            // changed.
            if ((statusChange) && (_changedByBatchUpdate))
            {
                OnChange(this, new ChangeEventArgs());
            }
        }
        /// <summary>
        /// Gets the resourcelist for a clean printer.
        /// </summary>
        public virtual void LoadDefaultData()
        {
            // The text imitates a printer directory listing: a root section with three folder
            // lines, an empty /tmp/ section and a closing "Ok" line.
            StringBuilder data = new StringBuilder();
            data.Append("/:\r\n");
            data.Append("drwxrwxrwx   1 root     root            0 Jan  1  1980 c/\r\n");
            data.Append("dr-xr-xr-x   1 root     root            0 Jan  1  1980 rom/\r\n");
            data.Append("drwxrwxrwx   1 root     root            0 Jan  1  1980 tmp/\r\n");
            data.Append("\r\n");
            data.Append("/tmp/:\r\n");
            data.Append("\r\n");
            data.Append("Ok\r\n");

            // Sets the flag directly instead of calling BeginBatchUpdate, so no Change event fires
            // for the Clear or the Adds, even after the batch ends.
            _batchUpdate = true;
            Clear();
            FileSystemListParser.FileSystemItem[] items = FileSystemListParser.Parse(data.ToString());
            foreach (FileSystemListParser.FileSystemItem item in items)
            {
                // Type "-" becomes a File and "d" becomes a Folder; items of any other type are
                // skipped.
                if (item.ItemType == "-")
                {
                    this.Add(new File(item));
                }
                else if (item.ItemType == "d")
                {
                    this.Add(new Folder(item));
                }
            }
            _batchUpdate = false;
        }

        public bool Changed
        {
            get { return _changed; }
        }

        public void ResetChangedStatus()
        {
            _changed = false;
        }

        /// <summary>
        /// Add an item to this ResourceCollection.
        /// </summary>
        /// <param name="item">Item to Add</param>
        /// <returns>Index of added item.</returns>
        public int Add(ResourceBase item)
        {
            // IDs must be unique, so a resource whose ID is already present is rejected with
            // ApplicationException before anything changes. A null item throws
            // NullReferenceException at GetID, so Add never stores null.
            if (this.ExistsByID(item.GetID()))
            {
                throw new ApplicationException("Can't duplicate resource (ID already exists).");
            }

            int didx = _list.Add(item);

            _changed = true;
            this.OnChange(this, new ChangeEventArgs(item));

            return didx;
        }

        public ResourceBase this[int index]
        {
            // An index outside 0 to Count-1 makes ArrayList throw ArgumentOutOfRangeException.
            get { return (ResourceBase)_list[index]; }
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            // ArrayList's enumerator throws InvalidOperationException if the list changes during
            // enumeration, so do not remove items inside a foreach over this collection.
            return _list.GetEnumerator();
        }

        /// <summary>
        /// Sort the ResourceItems so that the ones that have file located at the host comes first.
        /// </summary>
        public void SortAddedResFirst()
        {
            // This is a stable two-pass partition: for [A host, B printer, C host] the result is
            // [A, C, B]. Only the order changes, so neither Changed nor Change is touched.
            ArrayList tmp = new ArrayList(_list);
            _list.Clear();

            foreach (ResourceBase item in tmp)
            {
                if (item.HaveHostSideInfo == true)
                {
                    _list.Add(item);
                }
            }

            foreach (ResourceBase item in tmp)
            {
                if (item.HaveHostSideInfo == false)
                {
                    _list.Add(item);
                }
            }
        }

        public ResourceBase[] GetRemovedFiles()
        {
            ArrayList ret = new ArrayList();
            // Any resource type can be returned, in list order; the result is an empty array when
            // nothing is marked.
            foreach (ResourceBase item in this)
            {
                if (item.RemoveFromPrinter == true)
                {
                    ret.Add(item);
                }
            }
            return (ResourceBase[])ret.ToArray(typeof(ResourceBase));
        }

        /// <summary>
        /// Remove item by its id.
        /// </summary>
        /// <param name="id"></param>
        public void RemoveByID(string id)
        {
            // Unknown IDs are ignored silently. Only the first match is removed, and with unique
            // IDs there is at most one.
            ResourceBase item = this.GetItem(id);

            if (item != null)
            {
                this._list.Remove(item);

                this._changed = true;
                this.OnChange(this, new ChangeEventArgs(item));
            }
        }

        /// <summary>
        /// Remove item by its index.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // A bad index throws from the indexer, so nothing is removed and no event fires.
            ResourceBase item = this[index];

            if (item != null)
            {
                this._list.RemoveAt(index);
                this._changed = true;
                this.OnChange(this, new ChangeEventArgs(item));
            }
        }

        /// <summary>
        /// Clear all the items.
        /// </summary>
        public void Clear()
        {
            _list.Clear();

            _changed = true;
            // The event carries no resource, meaning the whole collection changed.
            this.OnChange(this, new ChangeEventArgs());
        }

        /// <summary>
        /// Helper for firing change event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected internal void OnChange(object sender, ChangeEventArgs e)
        {
            // Outside a batch the event goes to subscribers immediately. Inside one it only marks
            // that EndBatchUpdate must report a change.
            if (_batchUpdate == false)
            {
                if (Change != null)
                {
                    Change(sender, e);
                }
            }
            else
            {
                _changedByBatchUpdate = true;
            }
        }

        /// <summary>
        /// Compare with anther ResourceCol object.
        /// </summary>
        /// <param name="obj">The other ResourceCol object.</param>
        /// <returns>True if the same. False if not.</returns>
        public bool CompareEquals(object obj)
        {
            bool ret = false;
            // Requires the exact same runtime type; a null obj throws NullReferenceException at
            // GetType.
            if ((obj.GetType() == this.GetType()) && (obj is ResourceCol))
            {
                ResourceCol col = (ResourceCol)obj;

                // Add keeps IDs unique in both collections. So with equal counts, finding every ID
                // of this in col with the same Size means both hold the same IDs; names and
                // descriptions are not compared. For example, {a:10, b:20} against {a:10, b:25}
                // gives false, and two empty collections give true.
                if (col.Count == this.Count)
                {
                    ret = true;
                    foreach (ResourceBase item in this)
                    {
                        if ((col.ExistsByID(item.GetID()) == false))
                        {
                            ret = false;
                            break;
                        }
                        else
                        {
                            ResourceBase rb = col.GetItem(item.GetID());

                            if (item.Size != rb.Size)
                            {
                                ret = false;
                                break;
                            }
                        }
                        ret = true; // just for shortcutting
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Checks if the ID already exists.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool ExistsByID(string id)
        {
            foreach (ResourceBase item in this._list)
            {
                // String equality compares text, not references.
                if (item.GetID() == id)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the item by its ID.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ResourceBase GetItem(string id)
        {
            ResourceBase ret = null;
 
            // A linear scan that returns the first match, or null when there is none.
            foreach (ResourceBase item in this._list)
            {
                if (item.GetID() == id)
                {
                    ret = item;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Copy the data from anther ResourceCol.
        /// Removes from this instance if they already exists.
        /// </summary>
        /// <param name="col"></param>
        public void CopyData(ResourceCol col)
        {
            try
            {
                // Runs in a batch so the whole copy produces at most one Change event, fired by
                // EndBatchUpdate in the finally block.
                this.BeginBatchUpdate();

                // Clears the storage directly, which neither sets Changed nor counts as a batch
                // change. Copying an empty col therefore raises no event.
                _list.Clear();

                ResourceBase existingItem;
                foreach (ResourceBase item in col)
                {
                    existingItem = this.GetItem(item.GetID());

                    if (existingItem != null)
                    {
                        // When both items are files, the incoming file is rewrapped as a FontFile
                        // or ImageFile to match the existing entry's class. Any existing host path
                        // is carried over before the old entry is replaced.
                        if ((item is File) && (existingItem is File))
                        {
                            File file;

                            if (existingItem is FontFile)
                            {
                                file = new FontFile((File)item);
                            }
                            else if (existingItem is ImageFile)
                            {
                                file = new ImageFile((File)item);
                            }
                            else
                            {
                                // Plain files are used as they are, so this collection and col
                                // then share the same object.
                                file = (File)item;
                            }

                            if (existingItem.HaveHostSideInfo)
                            {
                                file.SourceFullName = ((File)existingItem).SourceFullName;
                            }

                            this.RemoveByID(item.GetID());
                            this.Add(file);
                        }
                        else
                        {
                            this.RemoveByID(item.GetID());
                            // Added items are col's own instances, not copies, so later changes to
                            // an item show in both collections.
                            this.Add(item);
                        }
                    }
                    else
                    {
                        // Add if new
                        this.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a duplicate ID from Add, is rethrown as
                // ApplicationException with the original exception's text. The items copied so far
                // stay in the list.
                throw new ApplicationException(String.Format("Error: Can't copy resources.\n{0}", e));
            }
            finally
            {
                // Runs even after a failure, so listeners still learn about a partial copy.
                this.EndBatchUpdate();
            }
        }

        /// <summary>
        /// Creates an indented representation of this object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder res = new StringBuilder();

            foreach (ResourceBase item in this)
            {
                // Writes one line per item, for example "Type:File Name:/c/a.prg ID: " followed by
                // the name's hash code.
                res.Append(String.Format("Type:{0} Name:{1} ID: {2}\n", item.GetType().Name, item.Name, item.GetID()));
            }

            return res.ToString();
        }

        public int CountHostFiles()
        {
            int cnt = 0;
            foreach (ResourceBase item in this)
            {
                // The File test also matches FontFile and ImageFile.
                if ((item is File) && (item.HaveHostSideInfo == true))
                {
                    cnt += 1;
                }
            }
            return cnt;
        }

        public File[] GetHostFiles()
        {
            ArrayList col = new ArrayList();
            foreach (ResourceBase item in this)
            {
                if ((item is File) && (item.HaveHostSideInfo == true))
                {
                    col.Add(item);
                }
            }
            // Uses the same filter as CountHostFiles, so the array length equals its count.
            return (File[])col.ToArray(typeof(File));
        }

        public void RemovePrinterSideInfo()
        {
            // Walks backwards so that RemoveAt does not shift the entries still to visit. No
            // events fire and Changed is not set.
            for (int i = this._list.Count-1; i > 0; i--)
            {
                ResourceBase item = (ResourceBase)this._list[i];

                // Printer-only entries are dropped; host files stay but lose their printer-side
                // info.
                if (item.HaveHostSideInfo == false)
                {
                    this._list.RemoveAt(i);
                }
                else if (item is File)
                {
                    ((File)item).Info = null;
                }
            }
        }

        public void RemovePrinterFiles()
        {
            // Same reverse walk.
            for (int i = this._list.Count - 1; i >= 0; i--)
            {
                // Marked entries leave the list without a Change event or a Changed update. After
                // this runs, GetRemovedFiles returns nothing.
                ResourceBase item = (ResourceBase)this._list[i];

                if (item.RemoveFromPrinter == true)
                {
                    this._list.RemoveAt(i);
                }
            }
        }

        public void LoadXml(string xml)
        {
            // objectRestore true clears the current list first, so this overload replaces the
            // content.
            LoadXml(xml, true);
        }
        
        public void LoadXml(string xml, bool objectRestore)
        {
            try
            {
                BeginBatchUpdate();

                XmlDocument document = new XmlDocument();
                // With no resolver, no external DTDs or entities are fetched while loading.
                document.XmlResolver = null;
                document.LoadXml(xml);
                // Uses the first Resources element anywhere in the document; without one, nothing
                // changes.
                XmlNode node = document.SelectSingleNode("//Resources");
                if (node != null)
                {
                    if (objectRestore)
                    {
                        // Clearing happens only after the XML has parsed, so malformed input
                        // leaves the list as it was.
                        this.Clear();
                    }
                    node = node.FirstChild;
                    while (node != null)
                    {
                        // Children other than Resource elements, including text and comments, are
                        // skipped.
                        if (node.Name == "Resource")
                        {
                            try
                            {
                                // Name, Size, Desc and ClassName are required; a missing one
                                // throws, and the inner catch skips just this element.
                                string name = node.Attributes.GetNamedItem("Name").Value;
                                int size = XmlConvert.ToInt32(node.Attributes.GetNamedItem("Size").Value);
                                string desc = node.Attributes.GetNamedItem("Desc").Value;
                                string className = node.Attributes.GetNamedItem("ClassName").Value;
                                string fsInfo = "";
                                if (node.Attributes["FSInfo"] != null)
                                {
                                    fsInfo = node.Attributes.GetNamedItem("FSInfo").Value;
                                }
                                bool removeFromPrinter = false;
                                if (node.Attributes["Remove"] != null)
                                {
                                    // The check is case-insensitive, so the "True" written by
                                    // GetXML reads back as true; any other text means false.
                                    removeFromPrinter = node.Attributes.GetNamedItem("Remove").Value.ToUpper().Equals("TRUE");
                                }
                                string sourceFile = null;
                                if (node.FirstChild != null)
                                {
                                    // The element's text becomes the host source path. If the
                                    // first child is an element, Value is null and no path is
                                    // used.
                                    sourceFile = node.FirstChild.Value;
                                }

                                // Four arguments select the constructor that takes a source path,
                                // which in this namespace only File, FontFile and ImageFile
                                // declare. For other classes CreateInstance fails and the element
                                // is skipped.
                                object[] args = (sourceFile == null) ? new object[] { name, size, desc } : new object[] { name, size, desc, sourceFile };
                                // ClassName must name a type in this namespace. An unknown name
                                // gives null from Type.GetType, and the resulting exception skips
                                // the element.
                                string a = Type.GetType("Quabedor.Fingerprint.Core.Configuration.Resource." + className).FullName;

                                // CreateInstance is called on the executing assembly with
                                // ignoreCase set to true.
                                ResourceBase item = Assembly.GetExecutingAssembly().CreateInstance(a, true, BindingFlags.Instance | BindingFlags.Public, null, args, null, new object[0]) as ResourceBase;
                                if (item != null)
                                {
                                    item.RemoveFromPrinter = removeFromPrinter;
                                    
                                    // A later element with the same ID replaces the earlier one.
                                    if (this.ExistsByID(item.GetID()))
                                    {
                                        this.RemoveByID(item.GetID());
                                    }
                                    
                                    // FSInfo is parsed by FileSystemItemInfo's string constructor;
                                    // a malformed value throws and skips the element.
                                    if ((item is File) && (fsInfo.Length > 0))
                                    {
                                        ((File)item).Info = new Quabedor.Fingerprint.Core.Configuration.Resource.FileSystemItemInfo(fsInfo);
                                    }
                                    else if ((item is Folder) && (fsInfo.Length > 0))
                                    {
                                        ((Folder)item).Info = new Quabedor.Fingerprint.Core.Configuration.Resource.FileSystemItemInfo(fsInfo);
                                    }
                                    this.Add(item);
                                }
                            }
                            catch (Exception e)
                            {
                                ;
                            }
                        }
                        node = node.NextSibling;
                    }
                }
            }
            catch (Exception e)
            {
                // Malformed XML ends here without an exception; the finally block still closes the
                // batch.
                ;
            }
            finally
            {
                EndBatchUpdate();
            }
        }

        public string GetXML()
        {
            StringWriter textWriter = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(textWriter);
            try
            {
                // Writes one element per item with ClassName, Name, Size, Desc, Remove and
                // optional FSInfo attributes, and the host source path as text. For example:
                // <Resource ClassName="File" Name="/c/a.prg" Size="120" Desc="File"
                // Remove="False">.
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("Resources");

                foreach (ResourceBase item in this)
                {
                    writer.WriteStartElement("Resource");
                    // Only the short class name is written; LoadXml adds the namespace back.
                    writer.WriteAttributeString("ClassName", item.GetType().Name);
                    writer.WriteAttributeString("Name", item.Name);
                    writer.WriteAttributeString("Size", XmlConvert.ToString(item.Size));
                    writer.WriteAttributeString("Desc", item.Description);
                    writer.WriteAttributeString("Remove", item.RemoveFromPrinter.ToString());
                    if ((item is File) && (((File)item).Info != null))
                    {
                        writer.WriteAttributeString("FSInfo", ((File)item).Info.ToString());
                    }
                    if ((item is Folder) && (((Folder)item).Info != null))
                    {
                        writer.WriteAttributeString("FSInfo", ((Folder)item).Info.ToString());
                    }

                    // Only files with host-side info get text content, which matches LoadXml's
                    // choice of the four-argument constructor.
                    if ((item is File) && (((File)item).HaveHostSideInfo))
                    {
                        writer.WriteString(((File)item).SourceFullName);
                    }
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            catch (Exception e)
            {
                // Errors are swallowed, and whatever was written so far is returned.
                ;
            }
            finally
            {
                textWriter.Close();
            }
            // StringWriter reports UTF-16, so the XML declaration says utf-16; the replace
            // rewrites it to utf-8 in the returned string. ToString still works after Close.
            return textWriter.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
        }
    }

    public class ChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Null means the whole collection changed (Clear or EndBatchUpdate); otherwise it holds
        /// the resource that was added or removed.
        /// </summary>
        private IResource _resource;

        /// <summary>
        /// Entire ResourceCollection changed.
        /// </summary>
        public ChangeEventArgs()
        {
            _resource = null;
        }

        /// <summary>
        /// Only one Resource changed.
        /// </summary>
        /// <param name="res"></param>
        public ChangeEventArgs(IResource res)
        {
            _resource = res;
        }

        public IResource Resource
        {
            get { return _resource; }
        }
    }

    /// <summary>
    /// The handler signature for ResourceCol.Change.
    /// </summary>
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
}
