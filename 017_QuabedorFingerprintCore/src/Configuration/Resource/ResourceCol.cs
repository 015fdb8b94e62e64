/*
 * Keeps the ordered resources of one configuration, unique by GetID, and reports every add, remove
 * or clear through the Change event and the Changed flag. A batch holds back Change until
 * EndBatchUpdate fires it once; CopyData and LoadXml run inside one. It also compares and merges
 * sets and saves or restores them as a Resources XML element.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using Quabedor.Fingerprint.Core.Proxy;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Summary description for ResourcesCol.
	/// </summary>
	public class ResourceCol: IEnumerable
	{
		private	ArrayList	_list		= new ArrayList();
		/// <summary>
		/// Set by every add, remove and clear, even during a batch, and cleared only by
		/// ResetChangedStatus.
		/// </summary>
		private	bool		_changed	= false;
		private	bool		_batchUpdate = false;
		private	bool		_changedByBatchUpdate = false;

		public ResourceCol()
		{
			// A new collection already holds the default folders and has Changed set; Configset
			// resets it after construction.
			LoadDefaultData();
		}

		/// <summary>
		/// Begin a batch update.
		/// Calls to Add(...) during this time will not result in the Change event being fired
		/// until EndBatchUpdate() is called.
		/// </summary>
		public void BeginBatchUpdate()
		{
			_batchUpdate  = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// End a batch update (fires the Change event if anything changed meanwhile)
		/// </summary>
		public void EndBatchUpdate()
		{
			// Reading the flag before clearing it means an EndBatchUpdate without a matching Begin
			// fires nothing.
			bool b = _batchUpdate;
			_batchUpdate = false;
			if(b && _changedByBatchUpdate)
			{
				OnChange(this,new ChangeEventArgs());
			}
		}

		/// <summary>
		/// Load default data
		/// </summary>
		public virtual void LoadDefaultData()
		{
			StringBuilder data = new StringBuilder();
			data.Append("/:\r\n");
			data.Append("drwxrwxrwx   1 root     root            0 Jan  1  1980 c/\r\n");
			data.Append("dr-xr-xr-x   1 root     root            0 Jan  1  1980 rom/\r\n");
			data.Append("drwxrwxrwx   1 root     root            0 Jan  1  1980 tmp/\r\n");
			data.Append("\r\n");
			data.Append("/tmp/:\r\n");
			data.Append("\r\n");
			data.Append("Ok\r\n");
			// Sets the batch flag directly instead of calling BeginBatchUpdate, so no Change fires
			// at the end and an already open outer batch is closed by the last line.
			_batchUpdate = true;
			Clear();
			foreach(FileSystemListParser.FileSystemItem item in FileSystemListParser.Parse(data.ToString()))
			{
				if(item.ItemType == "-")
				{
					Add(new File(item));
				}
				else if(item.ItemType == "d")
				{
					Add(new Folder(item));
				}
			}
			_batchUpdate = false;
		}

		public bool Changed
		{
			get
			{
				return _changed;
			}
		}

		public void ResetChangedStatus()
		{
			_changed = false;
		}

		public int Add(ResourceBase item)
		{
			// Because the ID is the name's hash, adding a second resource with the same name
			// throws even if its class differs.
			if(ExistsByID(item.GetID()))
			{
				throw new ApplicationException("Can't duplicate resource (ID already exists).");
			}
			int ret = _list.Add(item);
			_changed = true;
			OnChange(this,new ChangeEventArgs(item));
			return ret;
		}

		public event Configuration.ChangeEventHandler Change;

		public ResourceBase this[int index] 
		{
			get
			{
				return (ResourceBase)_list[index];
			}
		}
	
		public int Count
		{
			get
			{
				return _list.Count;
			}
		}
		
		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		/// <summary>
		/// Stable partition: items with host-side info move to the front, each group keeping its
		/// relative order; neither Changed nor Change is touched.
		/// </summary>
		public void SortAddedResFirst()
		{
			ArrayList list = new ArrayList(_list);
			_list.Clear();
			foreach(ResourceBase res in list)
			{
				if(res.HaveHostSideInfo)
				{
					_list.Add(res);
				}
			}
			foreach(ResourceBase res in list)
			{
				if(!res.HaveHostSideInfo)
				{
					_list.Add(res);
				}
			}
		}

		public void RemoveByID(string ID)
		{
			ResourceBase item = GetItem(ID);
			if(item != null)
			{
				_list.Remove(item);
				_changed = true;
				OnChange(this,new ChangeEventArgs(item));
			}
		}

		public void RemoveAt(int index)
		{
			ResourceBase item = this[index];
			if(item != null)
			{
				_list.RemoveAt(index);
				_changed = true;
				OnChange(this,new ChangeEventArgs(item));
			}
		}

		public void Clear()
		{
			_list.Clear();
			_changed = true;
			OnChange(this,new ChangeEventArgs());
		}

		protected internal void OnChange(object sender,ChangeEventArgs e)
		{
			if(!_batchUpdate)
			{
				if(Change!=null)
				{
					Change(sender,e);
				}
			}
			else
			{
				_changedByBatchUpdate = true;
			}
		}

		public bool CompareEquals(object obj)
		{
			bool ret = false;
			// True only if the other set is a ResourceCol of the same count and every ID here is
			// found there with the same size; order, class and description are ignored.
			if (obj.GetType()==this.GetType() && obj is ResourceCol)
			{
				ResourceCol cOpt = (ResourceCol)obj;
				if(cOpt.Count == this.Count)
				{
					ret = true;
					foreach(ResourceBase res in this)
					{
						if(!cOpt.ExistsByID(res.GetID()))
						{
							ret = false;
							break;
						}
						ResourceBase res2 = cOpt.GetItem(res.GetID());
						if(res.Size != res2.Size)
						{
							ret = false;
							break;
						}
						ret = true;
					}
				}
			}
			return ret;
		}

		public bool ExistsByID(string id)
		{
			foreach(ResourceBase res in _list)
			{
				if(res.GetID() == id)
				{
					return true;
				}
			}
			return false;
		}

		public ResourceBase GetItem(string id)
		{
			ResourceBase retValue = null;
			foreach(ResourceBase res in _list)
			{
				if(res.GetID() == id)
				{
					retValue = res;
					break;
				}
			}
			return retValue;
		}

		/// <summary>
		/// Merges col into this set: a matching ID replaces the local item, a new ID is added, and
		/// local items missing from col stay. Events fold into one Change at the end; an error is
		/// rethrown as ApplicationException, keeping the items already handled.
		/// </summary>
		public void CopyData(ResourceCol col)
		{
			try
			{
				this.BeginBatchUpdate();
				foreach(ResourceBase destRes in col)
				{
					ResourceBase res = this.GetItem(destRes.GetID());
					if(res != null)
					{
						if(res is File && destRes is File)
						{
							File file=null;
							// When both are files the local class wins: a local FontFile or
							// ImageFile wraps the incoming data in that class, otherwise the
							// incoming object itself is taken and is then shared with col.
							if(res is FontFile)
							{
								file = new FontFile((File)destRes);
							}
							else if(res is ImageFile)
							{
								file = new ImageFile((File)destRes);
							}
							else
							{
								file = (File)destRes;
							}
							if(res.HaveHostSideInfo)
							{	// get source side info from this (My own)
								// The local host path overrides the incoming one and recomputes
								// the size from that file; in the plain File case this also
								// changes the object col holds.
								file.SourceFullName = ((File)res).SourceFullName;
							}
							this.RemoveByID(destRes.GetID());
							this.Add(file);
						}
						else
						{
							this.RemoveByID(destRes.GetID());
							this.Add(destRes);
						}
					}
					else
					{
						this.Add(destRes);
					}
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(string.Format("Error: Can't copy resources.\n{0}",ex));
			}
			finally
			{
				this.EndBatchUpdate();
			}
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach(ResourceBase res in this)
			{
				sb.Append(string.Format("Type:{0} Name:{1} ID: {2}\n",res.GetType().Name, res.Name, res.GetID()));
			}
			return sb.ToString();
		}

		public int CountHostFiles()
		{
			int ret = 0;
			foreach(ResourceBase res in this)
			{
				if(res is File && res.HaveHostSideInfo)
				{
					ret++;
				}
			}
			return ret;
		}

		public File[] GetHostFiles()
		{
			ArrayList files = new ArrayList();
			foreach(ResourceBase res in this)
			{
				if(res is File && res.HaveHostSideInfo)
				{
					files.Add(res);
				}
			}
			return (File[])files.ToArray(typeof(File));

		}

		/// <summary>
		/// Remove items without host side information and clear the printer side information of the remaining files
		/// </summary>
		public void RemovePrinterSideInfo()
		{
			// Walking backwards keeps unvisited indices valid as RemoveAt shifts the list;
			// removals here neither set Changed nor raise Change, and Folders, which no
			// constructor gives host-side info, fall into the removal branch.
			for(int i=_list.Count-1; i>=0; i--)
			{
				ResourceBase res = (ResourceBase)_list[i];
				if(!res.HaveHostSideInfo)
				{
					_list.RemoveAt(i);
				}
				else if(res is File)
				{
					((File)res).Info = null;
				}
			}
		}

		public void LoadXml(string xml)
		{
			LoadXml(xml,true);
		}

		/// <summary>
		/// Restores resources from the first Resources element in xml; with objectRestore the set
		/// is cleared first, otherwise same-ID items are replaced. Unparseable XML leaves the set
		/// untouched, and a bad Resource element is skipped while the rest still load.
		/// </summary>
		public void LoadXml(string xml, bool objectRestore)
		{
			try
			{
				this.BeginBatchUpdate();
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(xml);
				XmlNode cur = doc.SelectSingleNode("//Resources");
				if(cur != null)
				{
					if(objectRestore)
					{
						this.Clear();
					}
					cur = cur.FirstChild;
					while(cur != null)
					{
						if(cur.Name == "Resource")
						{
							try
							{
								// A missing Name, Size, Desc or ClassName attribute throws here
								// and the element is skipped.
								string name = cur.Attributes.GetNamedItem("Name").Value;
								int size = XmlConvert.ToInt32(cur.Attributes.GetNamedItem("Size").Value);
								string desc = cur.Attributes.GetNamedItem("Desc").Value;
								string type	= cur.Attributes.GetNamedItem("ClassName").Value;
								string fsInfo = "";
								if(cur.Attributes["FSInfo"] != null)
								{
									fsInfo = cur.Attributes.GetNamedItem("FSInfo").Value;
								}
								string filename = null;
								if(cur.FirstChild != null)
								{
									// A text child holds the host path and selects the
									// four-argument constructor, so ClassName ImageFile with a
									// path calls ImageFile(name, size, desc, path) and takes the
									// size from that file if it exists.
									filename = cur.FirstChild.Value;
								}
								object[] args;
								if(filename == null)
								{
									args = new object[]{name, size, desc};
								}
								else // some file type
								{
									args = new object[]{name, size, desc,  filename};
								}
								// Type.GetType returns null for an unknown class name, which
								// throws on FullName and skips the element; CreateInstance then
								// needs a public constructor matching the argument types.
								string realName = Type.GetType("Quabedor.Fingerprint.Core.Configuration.Resource."+type).FullName;
								ResourceBase item = (ResourceBase)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(realName,true,System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public,null,args,null,null);
								if(item != null)
								{
									if(this.ExistsByID(item.GetID()))
									{
										this.RemoveByID(item.GetID());
									}
									if (item is File && fsInfo.Length > 0)
									{
										((File)item).Info = new FileSystemItemInfo(fsInfo);
									}
									this.Add(item);
								}
							}
							catch(Exception) {}	// just don't add the resource
						}
						cur=cur.NextSibling;
					}
				}
			}
			catch(Exception) {}
			finally
			{
				this.EndBatchUpdate();
			}
		}

		/// <summary>
		/// Writes each resource as a Resource element with ClassName, Name, Size, Desc, FSInfo when
		/// printer-side info exists, and the host path as text. StringWriter declares utf-16, so
		/// that text is rewritten to utf-8; a write failure is swallowed, returning what was
		/// written.
		/// </summary>
		public string GetXML()
		{
			System.IO.StringWriter sw=new System.IO.StringWriter();
			XmlTextWriter tw=new XmlTextWriter(sw);
			try
			{
				tw.Formatting=System.Xml.Formatting.Indented;
				tw.WriteStartDocument();
				tw.WriteStartElement("Resources");
				foreach(ResourceBase rc in this)
				{
					tw.WriteStartElement("Resource");
					tw.WriteAttributeString("ClassName",rc.GetType().Name); 
					tw.WriteAttributeString("Name",rc.Name); 
					tw.WriteAttributeString("Size",XmlConvert.ToString(rc.Size)); 
					tw.WriteAttributeString("Desc",rc.Description); 
					if(rc is File && ((File)rc).Info != null)
					{
						tw.WriteAttributeString("FSInfo",((File)rc).Info.ToString()); 
					}
					if(rc is Folder && ((Folder)rc).Info != null)
					{
						tw.WriteAttributeString("FSInfo",((Folder)rc).Info.ToString()); 
					}
					if(rc is File && ((File)rc).HaveHostSideInfo)
					{
						tw.WriteString(((File)rc).SourceFullName); 
					}
					tw.WriteEndElement();
				}
				tw.WriteEndElement();
				tw.WriteEndDocument();
			}
			catch(Exception) {}
			finally
			{
				sw.Close();
			}
			return sw.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
		}
	}
}
