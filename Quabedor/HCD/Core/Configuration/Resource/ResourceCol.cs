/*
 * Keeps an ordered list of printer resources (files, folders, fonts, images and aliases) whose IDs
 * are unique, and tells listeners about changes through the Change event. Add, remove and clear
 * calls go through OnChange. Between BeginBatchUpdate and EndBatchUpdate, OnChange only records
 * that a change happened, and EndBatchUpdate then raises a single event. Resources come in from
 * printer XML (the ReadXFromPrinter methods), from saved PC XML (the ReadXFromPC methods and
 * LoadXml) or from another collection (CopyData). The WriteXToPC methods produce the XML that the
 * ReadXFromPC methods parse back. A separate Changed flag stays set until ResetChangedStatus is
 * called.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Schema;
using System.Collections;
using System.Xml;
using Quabedor.HCD.Core.Proxy;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Configuration.Resource
{
	/// <summary>
	/// The ResourceCol class contains a list of ResourceBase-derived type objects.
	/// </summary>
	
	public class ResourceCol : IEnumerable
	{
		/// <summary>
		/// Set to true by Add, the AddX methods, RemoveByID, RemoveAt and Clear, even inside a
		/// batch; only ResetChangedStatus clears it. SortAddedResFirst, RemovePrinterSideInfo and
		/// RemovePrinterFiles change the list without touching it.
		/// </summary>
		private bool _changed;
		/// <summary>
		/// While true, OnChange holds back the Change event. Batches do not nest: the first
		/// EndBatchUpdate turns this off, so any later change in an outer batch raises Change at
		/// once.
		/// </summary>
		private bool _batchUpdate;
		/// <summary>
		/// Records that OnChange was called during the current batch, so EndBatchUpdate knows
		/// whether to raise its single summary event.
		/// </summary>
		private bool _changedByBatchUpdate;
		/// <summary>
		/// Raised with the affected item after each single change outside a batch, or once with
		/// empty arguments when a batch that changed something ends.
		/// </summary>
		public event ChangeEventHandler Change;
        /// <summary>
        /// The single collection class derived from an ArrayList object.
        /// </summary>
		private ArrayList _list = new ArrayList();
		public ResourceCol()
		{
			// Because the default load clears and adds items, Changed reads true right after
			// construction until ResetChangedStatus is called.
			LoadDefaultData();
		}
		//For Batch update;
		public void BeginBatchUpdate()
		{
			// Resetting the marker below means only changes made inside this batch decide whether
			// EndBatchUpdate raises Change.
			_batchUpdate=true;
			_changedByBatchUpdate=false;
		}

		public void EndBatchUpdate()
		{
			// Captured before clearing so that calling EndBatchUpdate without BeginBatchUpdate
			// raises nothing. For example, Begin, then three Adds, then End gives one Change event
			// instead of three.
			bool tmp=_batchUpdate;
			_batchUpdate=false;
			if(tmp && _changedByBatchUpdate)
			{
				OnChange(this,new ChangeEventArgs());
			}
		}

		/// <summary>
		/// Rebuilds the list from a fixed directory listing fed through FileSystemListParser,
		/// replacing whatever the collection held.
		/// </summary>
		public virtual void LoadDefaultData()
		{
			//Dummy filesystem parser data
			StringBuilder dir = new StringBuilder();
			// The listing has a root "/" block with three entries whose permission strings start
			// with "d", an empty "/tmp/" block and a closing "Ok" line.
			dir.Append("/:\r\n");
			dir.Append("drwxrwxrwx   1 root     root            0 Jan  1  1980 c/\r\n");
			dir.Append("dr-xr-xr-x   1 root     root            0 Jan  1  1980 rom/\r\n");
			dir.Append("drwxrwxrwx   1 root     root            0 Jan  1  1980 tmp/\r\n");
			dir.Append("\r\n");
			dir.Append("/tmp/:\r\n");
			dir.Append("\r\n");
			dir.Append("Ok\r\n");

			// Sets the flag directly instead of calling BeginBatchUpdate, so the Clear and the
			// Adds below raise no Change and none is raised at the end, while _changed still
			// becomes true.
			_batchUpdate=true;

			// Get file list...
			Clear();
			// Only items the parser reports with type "-" (wrapped as File) or "d" (wrapped as
			// Folder) are kept; any other type is dropped.
			foreach(FileSystemListParser.FileSystemItem fd in FileSystemListParser.Parse(dir.ToString()))
			{
				if(fd.ItemType=="-")
				{
					this.Add(new File(fd));
				}
				else if(fd.ItemType=="d")
				{
					this.Add(new Folder(fd));
				}
			}
			// Leaves _changedByBatchUpdate set, but the next BeginBatchUpdate resets it before it
			// is read.
			_batchUpdate=false;
		}

		public bool Changed
		{
			get{return _changed;}
		}

		/// <summary>
		/// Clears only the Changed flag; it neither raises Change nor touches the batch state.
		/// </summary>
		public void ResetChangedStatus()
		{
			_changed=false;
		}

		/// <summary>
		/// Returns the new item's position in the list. A repeated ID throws ApplicationException
		/// before anything is added.
		/// </summary>
		public int Add(ResourceBase item)
		{
			if(this.ExistsByID(item.GetID()))
				throw new ApplicationException(Globals.GetString("ResourceCol_Add_Exception"));
			// ArrayList.Add appends at the end, so the returned index equals the Count before the
			// call.
			int index=_list.Add(item);
			_changed=true;
			OnChange(this,new ChangeEventArgs(item));
			return index;
		}

		/// <summary>
		/// Read-only access by position; an index outside 0..Count-1 throws from ArrayList.
		/// </summary>
		public ResourceBase this[int index]
		{
			get
			{
				return (ResourceBase)_list[index];
			} 
		}
		
		public int Count
		{
			get {return _list.Count;}
		}

		/// <summary>
		/// This hands out the ArrayList enumerator, so any add or remove on this collection during
		/// a foreach makes the next step throw InvalidOperationException.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		/// <summary>
		/// Sort the list so that added resource might have priority in deleting process.
		/// </summary>
		public void SortAddedResFirst()
		{
			// Splits the list into two groups while keeping order inside each. For example, [A
			// printer, B host, C printer, D host] becomes [B, D, A, C]. No Change is raised and
			// Changed is not set.
			ArrayList tempList = new ArrayList(_list);
			_list.Clear();

			//First add the files that are not on printer.
			foreach(ResourceBase file in tempList)
			{
				if(file.HaveHostSideInfo)
					_list.Add(file);
			}

			//Second add the existed files.
			foreach(ResourceBase file in tempList)
			{
				if(!file.HaveHostSideInfo)
					_list.Add(file);
			}
		}

		/// <summary>
		/// Get files that should be deleted from Printer.
		/// </summary>
		/// <returns>Deleted file list.</returns>
		public ResourceBase[] GetRemovedFiles()
		{
			// Keeps list order and returns an empty array when no item is flagged.
			ArrayList removedFileList = new ArrayList();
			foreach(ResourceBase file in this)
			{
				if(file.RemoveFromPrinter)
				{
					removedFileList.Add(file);
				}
			}
			return (ResourceBase[])removedFileList.ToArray(typeof(ResourceBase));
		}

		/// <summary>
		/// Looks up the first item with this ID; an unknown ID is a silent no-op that raises
		/// nothing.
		/// </summary>
		public void RemoveByID(string ID)
		{
			ResourceBase file=GetItem(ID);
			if(file!=null)
			{
				_list.Remove(file);
				_changed=true;
				OnChange(this,new ChangeEventArgs(file));
			}
		}

		public void RemoveAt(int index)
		{
			// An index outside the list throws here, before anything is removed; the null check
			// only matters if a null was stored.
			ResourceBase file=(ResourceBase)this[index];
			if(file!=null)
			{
				_list.RemoveAt(index);
				_changed=true;
				OnChange(this,new ChangeEventArgs(file));
			}
		}

		/// <summary>
		/// Sets Changed and raises Change even when the list was already empty.
		/// </summary>
		public void Clear()
		{
			_list.Clear();
			_changed=true;
			OnChange(this,new ChangeEventArgs());
		}
		
		/// <summary>
		/// Outside a batch this forwards to subscribers, if there are any; inside a batch it only
		/// marks that a change happened.
		/// </summary>
		protected internal void OnChange(object sender,ChangeEventArgs e)
		{
			if(!_batchUpdate)
			{
				if(Change!=null)
					Change(sender,e);
			}
			else
			{
				_changedByBatchUpdate=true;
			}
		}

		
		/// <summary>
		/// Compare object with all resource bases.
		/// </summary>
		/// <param name="obj">ResourceCol object.</param>
		/// <returns>false,if not equal.</returns>
		public bool CompareEquals(object obj)
		{
			// The result is true only when both collections have the same runtime type and count,
			// every ID here is found there with the same Size, and no item here is flagged for
			// removal or located at "Pending". Two empty collections compare equal. obj must not
			// be null.
			bool compareResult=true;
			// GetType equality demands the exact same class, so a subclass instance compared with
			// a base ResourceCol gives false.
			if(obj.GetType()==this.GetType()&&obj is ResourceCol)
			{
				ResourceCol localResource=(ResourceCol)obj;
				if(localResource.Count==this.Count)
				{
					foreach(ResourceBase file in this)
					{
						if(!localResource.ExistsByID(file.GetID()))
						{
							compareResult=false;
							break;
						}

						ResourceBase matchFile = localResource.GetItem(file.GetID());
						if(file.Size!=matchFile.Size)
						{
							compareResult=false;
							break;
						}

						// These two checks look only at this collection's item, not at the matched
						// item in obj.
						if(file.RemoveFromPrinter==true)
						{
							compareResult=false;
							break;
						}

						if(file.Location=="Pending")
						{
							compareResult=false;
							break;
						}
					}
				}
				else
				{
					compareResult=false;
				}
			}
			else
			{
				compareResult=false;
			}

			return compareResult;
		}

		/// <summary>
		/// Check whether the object exists by id.
		/// </summary>
		/// <param name="id">Object's id.</param>
		/// <returns>false if it does not exist.</returns>
		public bool ExistsByID(string id)
		{
			// Linear scan using ordinal, case-sensitive string equality on GetID.
			foreach(ResourceBase resBase in _list)
			{
				if(resBase.GetID()==id)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Get the item by using its id.
		/// </summary>
		/// <param name="id">Object's id.</param>
		/// <returns>ResourceBase object or null.</returns>
		public ResourceBase GetItem(string id)
		{
			// Returns the first item whose ID matches, or null when there is none; callers such as
			// RemoveByID rely on that null.
			ResourceBase resBase=null;
			foreach(ResourceBase res in _list)
			{
				if(res.GetID()==id)
				{
					resBase=res;
					break;
				}
			}
			return resBase;
		}
		/// <summary>
		/// Replaces this collection's contents with the items of col, in col's order, inside one
		/// batch, so subscribers get at most one Change. Old items whose IDs are not in col are
		/// dropped.
		/// </summary>
		public void CopyData(ResourceCol col)
		{
			try
			{
				BeginBatchUpdate();
				// The snapshot lets each incoming item be matched by ID against the old contents
				// after the live list has been emptied.
				ArrayList oldList=new ArrayList(_list);
				//Clear current object's resource list.
				_list.Clear();

				//Search if there is same ID with the object,if there is the same ID then replace it.
				foreach(ResourceBase res in col)
				{
					ResourceBase tmpRes=null;
					foreach(ResourceBase oldRes in oldList)
					{
						if(oldRes.GetID()==res.GetID())
						{
							tmpRes=oldRes;
							break;
						}
					}
					if(tmpRes!=null)
					{
						// Only a File that replaces a File keeps its old subtype and source path;
						// every other match simply takes the incoming object.
						if(tmpRes is File && res is File)
						{
							File tmpFile=null;
							// When the old item was a FontFile or an ImageFile, the incoming File
							// is wrapped in a new object of that subtype, so the specialised type
							// survives the copy.
							if(tmpRes is FontFile)
							{
								//create new instance
								tmpFile = new FontFile((File)res);
							}
							else if(tmpRes is ImageFile)
							{
								//create new instance
								tmpFile = new ImageFile((File)res);
							}
							else
							{
								// A cast, not a copy: this collection then holds the same object
								// as col, and the SourceFullName assignment below changes that
								// shared object.
								tmpFile = (File)res;
							}
							if(tmpRes.HaveHostSideInfo)
								tmpFile.SourceFullName = ((File)tmpRes).SourceFullName;
							
							//add and overwrite
							RemoveByID(res.GetID());
							// The RemoveByID just above drops any item with this ID that was
							// already added in this loop, so Add does not throw for it.
							Add(tmpFile);
						}
						else
						{
							//add and overwrite
							RemoveByID(res.GetID());
							Add(res);
						}
					}
					else
					{
						Add(res);
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure, such as a duplicate ID, is rethrown as ApplicationException with
				// the original exception text appended. The list keeps the items added so far.
				throw new ApplicationException(string.Format(Globals.GetString("ResourceCol_CopyData_ApplicationException") + "\n{0}",ex));
			}
			finally
			{
				// Runs on success and on failure, so the batch always ends and the single Change
				// fires if anything changed.
				EndBatchUpdate();
			}
		}

		public override string ToString()
		{
			StringBuilder info=new StringBuilder();
			foreach(ResourceBase resFile in this)
			{
				// One line per resource with localized labels for its type name, its Name and its
				// ID.
				info.Append(string.Format(Globals.GetString("General_String_Type") + "{0}" + Globals.GetString("General_String_Name") + "{1}" + Globals.GetString("General_String_ID") + "{2}\n",resFile.GetType().Name,resFile.Name,resFile.GetID()));
			}
			return info.ToString();
		}

		/// <summary>
		/// Counts only File-derived items that have host-side information; folders are never
		/// counted.
		/// </summary>
		public int CountHostFiles()
		{
			int hostCount=0;
			foreach(ResourceBase file in this)
			{
				if(file is File && file.HaveHostSideInfo)
				{
					hostCount++;
				}
			}
			return hostCount;
		}

		/// <summary>
		/// Get Resource Files in this configuration from Host (Font,Image,Alias).
		/// </summary>
		/// <returns>ResourceBase Array.</returns>
		public File[] GetHostFiles()
		{
			ArrayList res=new ArrayList();
			foreach(ResourceBase file in this)
			{
				// Only Font, Image and Alias items with host-side information are returned, in
				// list order.
				if((file is Font || file is Image || file is Alias ) && file.HaveHostSideInfo)
				{
					res.Add(file);
				}
			}
			return (File[])res.ToArray(typeof(File));
		}

		/// <summary>
		/// Remove Printer side information.
		/// </summary>
		public void RemovePrinterSideInfo()
		{
			// Walks backwards so that RemoveAt only shifts items that have already been visited.
			// Items without host-side info are removed; File items that stay lose their Info. No
			// Change is raised.
			for(int i=_list.Count-1;i>=0;i--)
			{
				ResourceBase file=(ResourceBase)_list[i];
				if(!file.HaveHostSideInfo)
				{
					_list.RemoveAt(i);
				}
				else
				{
					if(file is File)
					{
						((File)file).Info=null;
					}
				}
			}
		}

		/// <summary>
		/// Remove printer files from current collection.
		/// </summary>
		public void RemovePrinterFiles()
		{
			// Same backward walk, removing every item flagged RemoveFromPrinter, without raising
			// Change or setting Changed.
			for(int i=_list.Count-1;i>=0;i--)
			{
				ResourceBase file=(ResourceBase)_list[i];
				if(file.RemoveFromPrinter == true)
				{
					_list.RemoveAt(i);
				}
			}
		}
		
		/// <summary>
		/// Order matters: only the font read passes true, so it clears the collection first, and
		/// images and aliases are then added to it. Passing true to a later call would wipe the
		/// fonts.
		/// </summary>
		public void LoadXml(string xml)
		{
			this.ReadFontsFromPC(xml,true);
			this.ReadImagesFromPC(xml,false);
			this.ReadAliasFromPC(xml,false);
		}

		/// <summary>
		/// Add a font resouce file into a collection.
		/// </summary>
		/// <param name="item">a font inherited from Resource.file</param>
		/// <returns> int number</returns>
		public int AddFont(Font item)
		{
			// Same duplicate check, change flag and event as Add, limited to Font items.
			if(this.ExistsByID(item.GetID()))
				throw new ApplicationException(Globals.GetString("ResourceCol_Add_Exception"));
			int index=_list.Add(item);
			_changed=true;
			OnChange(this,new ChangeEventArgs(item));
			return index;
		}

		/// <summary>
		/// Add an alias resouce file into a collection.
		/// </summary>
		/// <param name="item">an alias inherited from Resource.file</param>
		/// <returns> int number</returns>
		public int AddAlias(Alias item)
		{
			// Same as Add, limited to Alias items.
			if(this.ExistsByID(item.GetID()))
				throw new ApplicationException(Globals.GetString("ResourceCol_Add_Exception"));
			int index=_list.Add(item);
			_changed=true;
			OnChange(this,new ChangeEventArgs(item));
			return index;
		}

		/// <summary>
		/// Add an image resouce file into a collection.
		/// </summary>
		/// <param name="item">an image inherited from Resource.file</param>
		/// <returns> int number</returns>
		public int AddImage(Image item)
		{
			// Same as Add, limited to Image items.
			if(this.ExistsByID(item.GetID()))
				throw new ApplicationException(Globals.GetString("ResourceCol_Add_Exception"));
			int index=_list.Add(item);
			_changed=true;
			OnChange(this,new ChangeEventArgs(item));
			return index;
		}
		/// <summary>
		/// parse xml returned by printer.
		/// </summary>
		/// <param name="alias">alias xml string</param>
		/// <returns>string[,]</returns>
		public string[,] ReadAliasFromPrinter(string alias)
		{
			// Returns one row per child of the root element, with columns 0 to 3 holding the name
			// from GetFileName, Path, Type and Size. The collection is not changed.
			XmlDocument xmlDoc =new XmlDocument();
			xmlDoc.LoadXml(alias);
			XmlNode tmpNode;
			tmpNode=xmlDoc;
			string aliasName="";
			string path="";
			string type="";
			string size="";
			// FirstChild of the document must be the root element: a leading XML declaration or
			// comment would be taken instead and yield zero rows. A child without the Path, Type
			// or Size attribute throws.
			int i=tmpNode.FirstChild.ChildNodes.Count;
			string[,] array=new string[i,4];
			array.Initialize();
			int j=0;
			try
			{
				foreach(XmlNode node in tmpNode.FirstChild.ChildNodes)
				{
					path=node.Attributes["Path"].Value;
					type=node.Attributes["Type"].Value;
					size=node.Attributes["Size"].Value;
					aliasName=this.GetFileName(path);
					array.SetValue(aliasName,j,0);
					array.SetValue(path,j,1);
					array.SetValue(type,j,2);
					array.SetValue(size,j,3);
					j++;
				}
			}
			catch(Exception ex)
			{
				throw(ex);
			}
			return array;
		}
		/// <summary>
		/// Get file name from path
		/// </summary>
		/// <param name="szPath">string path</param>
		/// <returns>string</returns>
		private string GetFileName(string szPath)
		{
			// Takes the text after the last "/". For example, "/c/a.ttf" gives "a.ttf", a path
			// with no slash comes back whole, and "/tmp/" gives an empty string.
			int last=szPath.LastIndexOf("/");
			return szPath.Substring(last+1);
		}
		/// <summary>
		/// parse font xml returned by printer.
		/// </summary>
		/// <param name="fonts"></param>
		public void ReadFontsFromPrinter(string fonts)
		{
			// Adds one Font per child of the root element. It opens no batch, so each AddFont
			// raises its own Change unless the caller has opened one.
			XmlDocument xmlDoc =new XmlDocument();
			xmlDoc.LoadXml(fonts);
			XmlNode tmpNode;
			tmpNode=xmlDoc;
			string fontName="";
			string path="";
			string type="";
			string fontID="";
			string sName="";
			string language="";
			int setval=0;
			string location="";

			try
			{
				// The handler is outside the loop, so the first bad node, such as a missing
				// attribute, a non-numeric size or a duplicate ID, stops the read and is passed
				// to the caller, keeping only the fonts added before it.
				foreach(XmlNode node in tmpNode.FirstChild.ChildNodes)
				{
					fontName=node.Attributes["Name"].Value;
					path=node.Attributes["Path"].Value;
					type=node.Attributes["Type"].Value;
					setval=Convert.ToInt32(node.Attributes["Size"].Value);
					location=node.Attributes["Location"].Value;
					Font font=null;
					// When FontID is present, ShortName and Language must be there too, or the
					// read stops with an exception.
					if((node.Attributes["FontID"])!=null)
					{
						fontID=node.Attributes["FontID"].Value;
						sName=node.Attributes["ShortName"].Value;
						language=node.Attributes["Language"].Value;
						fontID = fontID == null ? String.Empty : fontID ;
						sName = sName == null ? String.Empty : sName ;
						language = language == null ? String.Empty : language ;
						// The longer overload also carries the font ID, short name and language;
						// the shorter one below passes empty strings for its trailing values.
						font = new Font(fontName,path,type,setval,location,fontID,sName,language,"","","","","","","");

					}
					else
					{
						font = new Font(fontName,path,type,setval,location,"","","","","","","");
					}
					// The printer path is set to the same Path attribute that was passed to the
					// constructor.
					font.PrinterPath = path;
					this.AddFont(font);
				}
			}
			catch(Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// parse forms returned by printer.
		/// </summary>
		/// <param name="forms"></param>
		public void ReadFormsFromPrinter(string forms)
		{
		}
		/// <summary>
		/// parse images returned by printer.
		/// </summary>
		/// <param name="images"></param>
		public void ReadImagesFromPrinter(string images)
		{
			// Adds one Image per child of the root element, taking Name, Path, Type, Size and
			// Location, and passes an empty alias name.
			XmlDocument xmlDoc =new XmlDocument();
			xmlDoc.LoadXml(images);
			XmlNode tmpNode;
			tmpNode=xmlDoc;
			string imageName="";
			string path="";
			string type="";
			int size=0;
			string location="";
			try
			{
				// As with fonts, one bad node ends the whole read and is passed to the caller.
				foreach(XmlNode node in tmpNode.FirstChild.ChildNodes)
				{
					imageName=node.Attributes["Name"].Value;
					path=node.Attributes["Path"].Value;
					type=node.Attributes["Type"].Value;
					size=Convert.ToInt32(node.Attributes["Size"].Value);
					location=node.Attributes["Location"].Value;
					Image image=new Image(imageName,path,type,size,location,"");
					image.PrinterPath = path;
					this.AddImage(image);
				}
			}
			catch(Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// parse alias returned by printer.
		/// </summary>
		/// <param name="alias"></param>
		public void ReadAliasFromPrinter(string alias,string language)
		{
			// Adds only the aliases whose file name contains language. Skipped nodes are not read
			// further, so they need no Type or Size.
			XmlDocument xmlDoc =new XmlDocument();
			xmlDoc.LoadXml(alias);
			XmlNode tmpNode;
			tmpNode=xmlDoc;
			string aliasName="";
			string path="";
			string type="";
			int size=0;
			try
			{
				foreach(XmlNode node in tmpNode.FirstChild.ChildNodes)
				{
					path=node.Attributes["Path"].Value;
					aliasName=this.GetFileName(path);
					// Ordinal, case-sensitive substring test. An empty language matches every
					// path, and a null language throws.
					if(aliasName.Contains(language))
					{
						type=node.Attributes["Type"].Value;
						size=Convert.ToInt32(node.Attributes["Size"].Value);
						Alias al=new Alias(aliasName,path,type,size);
						al.PrinterPath = path;
						this.AddAlias(al);
					}
				}
			}
			catch(Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// parse font xml returned by client resourcefonts.xml.
		/// </summary>
		/// <param name="fonts"></param>
		public void ReadFontsFromPC(string xml,bool objectRestore)
		{
			// Loads Font elements from saved PC XML inside one batch. An existing item with the
			// same ID is replaced, and the replacement goes to the end of the list.
			try
			{
				BeginBatchUpdate();
				XmlDocument xmlDoc =new XmlDocument();
				xmlDoc.LoadXml(xml);
				XmlNode tmpNode;
				// XPath "//Fonts" finds the first Fonts element anywhere in the document. If there
				// is none, nothing changes, and the collection is not cleared even when
				// objectRestore is true.
				tmpNode=xmlDoc.DocumentElement.SelectSingleNode("//Fonts");
				if(tmpNode != null)
				{
					// only if want to restore previous configuration
					if(objectRestore)
						Clear();

					// Only siblings named "Font" are read; other elements and comments under Fonts
					// are passed over.
					for(tmpNode=tmpNode.FirstChild;tmpNode!= null;tmpNode=tmpNode.NextSibling)
					{
						if(tmpNode.Name=="Font")
						{
							// The per-node handler skips just the failing entry, so a node without
							// an Daldebex or IPL attribute is dropped while the rest still load.
							try
							{
								string fontName=	(tmpNode.Attributes.GetNamedItem("Name")).Value;
								string path=		(tmpNode.Attributes.GetNamedItem("FilePath")).Value;
								string alias_name = "";
								string remove = "";
								// AliasName and Type default to an empty string when missing, and
								// RemoveFromPrinter defaults to "false". Name, FilePath, Size and
								// Location are required.
								if(((tmpNode.Attributes.GetNamedItem("AliasName")))==null)
								{
									alias_name="";
								}
								else
								{
									alias_name=	(tmpNode.Attributes.GetNamedItem("AliasName")).Value;
								}
								string type = "";
								if(((tmpNode.Attributes.GetNamedItem("Type")))==null)
								{
									type = "";
								}
								else
								{
									type =	(tmpNode.Attributes.GetNamedItem("Type")).Value;
								}
								if(((tmpNode.Attributes.GetNamedItem("RemoveFromPrinter")))==null)
								{
									remove="false";
								}
								else
								{
									remove = 	(tmpNode.Attributes.GetNamedItem("RemoveFromPrinter")).Value;
								}
								// A Size that is not an integer throws, so the per-node handler
								// drops just this font.
								int setval=int.Parse((tmpNode.Attributes.GetNamedItem("Size")).Value.ToString());
								string location=(tmpNode.Attributes.GetNamedItem("Location")).Value;
								string id		= null;
								string sName	= null;
								string language = null;
								// FontID is optional, but when it is present, ShortName and
								// Language are read as well.
								if((tmpNode.Attributes.GetNamedItem("FontID"))!= null)
								{
									id=		(tmpNode.Attributes.GetNamedItem("FontID")).Value;
									sName=	(tmpNode.Attributes.GetNamedItem("ShortName")).Value;
									language = (tmpNode.Attributes.GetNamedItem("Language")).Value;
									id = id == null ? String.Empty : id ;
									sName = sName == null ? String.Empty : sName ;
									language = language == null ? String.Empty : language ;
								}
								string daldebexPointSize = (tmpNode.Attributes.GetNamedItem("DaldebexPointSize")).Value;
								string daldebexWidth = (tmpNode.Attributes.GetNamedItem("DaldebexWidth")).Value;
								string daldebexRotate = (tmpNode.Attributes.GetNamedItem("DaldebexRotate")).Value;
								string iplPointSize = (tmpNode.Attributes.GetNamedItem("IPLPointSize")).Value;
								string iplHeight = (tmpNode.Attributes.GetNamedItem("IPLHeight")).Value;
								string iplWidth = (tmpNode.Attributes.GetNamedItem("IPLWidth")).Value;
								object[] paramArray;
								// A null id means FontID was missing; this picks the 12-value
								// constructor instead of the 15-value one, matching the two Font
								// constructors used by ReadFontsFromPrinter.
								if(id!=null)
								{
									paramArray = new object[]{fontName,path,type,setval,location,id,sName,language,alias_name,
																 daldebexPointSize,daldebexWidth,daldebexRotate,
																 iplPointSize,iplHeight,iplWidth};
								}
								else
								{
									paramArray = new object[]{fontName,path,type,setval,location,alias_name,
																 daldebexPointSize,daldebexWidth,daldebexRotate,
																 iplPointSize,iplHeight,iplWidth};
								}

								string typeName= System.Type.GetType("Quabedor.HCD.Core.Configuration.Resource.Font").FullName;
								// Reflection picks the public Font constructor whose parameters
								// fit the types in paramArray; if no constructor fits, the
								// per-node handler drops the font.
								Font font=(Font)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(typeName,true,System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public,null,paramArray,null,null);
								if(font != null)
								{
									// Only the exact lowercase text "true" sets the flag, so
									// "True" or "1" read as false.
									if(remove =="true")
									{
										font.RemoveFromPrinter = true;
									}
									else
									{
										font.RemoveFromPrinter = false;
									}
									// Because of this removal a later entry with a repeated ID
									// wins, and AddFont never sees the duplicate.
									if(this.ExistsByID(font.GetID()))
									{
										this.RemoveByID(font.GetID());
									}
									this.AddFont(font);
								}
							}
							catch(Exception)
							{
							}
						}
					}
				}
			}
			catch(Exception)
			{
			}
			finally
			{
				// Closes the batch even after a swallowed error, so subscribers get one Change if
				// any font or the Clear changed the list.
				EndBatchUpdate();
			}
		}
		/// <summary>
		/// parse images xml returned by client resourceimages.xml.
		/// </summary>
		/// <param name="images"></param>
		public void ReadImagesFromPC(string xml,bool objectRestore)
		{
			// Same flow as ReadFontsFromPC for Image elements under the first Images element.
			// Image has no optional font fields.
			try
			{
				BeginBatchUpdate();
				XmlDocument xmlDoc =new XmlDocument();
				xmlDoc.LoadXml(xml);
				XmlNode tmpNode;
				tmpNode=xmlDoc.DocumentElement.SelectSingleNode("//Images");
				if(tmpNode != null)
				{
					// only if want to restore previous configuration
					if(objectRestore)
						Clear();

					for(tmpNode=tmpNode.FirstChild;tmpNode!= null;tmpNode=tmpNode.NextSibling)
					{
						if(tmpNode.Name=="Image")
						{
							try
							{
								string imageName=		(tmpNode.Attributes.GetNamedItem("Name")).Value;
								string path=			(tmpNode.Attributes.GetNamedItem("FilePath")).Value;
								string alias_name = "";
								string type = "";
								string remove= "";
								if(((tmpNode.Attributes.GetNamedItem("AliasName")))==null)
								{
									alias_name="";
								}
								else
								{
									alias_name=	(tmpNode.Attributes.GetNamedItem("AliasName")).Value;
								}

								if(((tmpNode.Attributes.GetNamedItem("Type")))==null)
								{
									type = "";
								}
								else
								{
									type =	(tmpNode.Attributes.GetNamedItem("Type")).Value;
								}
								int size=				int.Parse((tmpNode.Attributes.GetNamedItem("Size")).Value.ToString());
								string location=		(tmpNode.Attributes.GetNamedItem("Location")).Value;

								if(((tmpNode.Attributes.GetNamedItem("RemoveFromPrinter")))==null)
								{
									remove="false";
								}
								else
								{
									remove=	(tmpNode.Attributes.GetNamedItem("RemoveFromPrinter")).Value;
								}

								// The six values in this order must match a public Image
								// constructor; a Size that fails to parse has already dropped the
								// node.
								object[] paramArray= new object[]{imageName,path,type,size,location,alias_name};
								string typeName= System.Type.GetType("Quabedor.HCD.Core.Configuration.Resource.Image").FullName;
								Image image=(Image)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(typeName,true,System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public,null,paramArray,null,null);
								if(image != null)
								{
									if(remove =="true")
									{
										image.RemoveFromPrinter = true;
									}
									else
									{
										image.RemoveFromPrinter = false;
									}
									// Replace-by-ID keeps IDs unique, so AddImage cannot throw for
									// a repeat inside the same file.
									if(this.ExistsByID(image.GetID()))
									{
										this.RemoveByID(image.GetID());
									}
									this.AddImage(image);
								}
							}
							catch(Exception)
							{
							}
						}
					}
				}
			}
			catch(Exception)
			{
			}
			finally
			{
				EndBatchUpdate();
			}
		}
		/// <summary>
		/// parse alias xml returned by client resourcealias.xml.
		/// </summary>
		/// <param name="alias"></param>
		public void ReadAliasFromPC(string xml,bool objectRestore)
		{
			// Same flow for Alias elements. Only Name, FilePath and Size are required, and
			// Location is not read.
			try
			{
				BeginBatchUpdate();
				XmlDocument xmlDoc =new XmlDocument();
				xmlDoc.LoadXml(xml);
				XmlNode tmpNode;
				// In the file written by WriteAliasToPC the root element is itself named Alias, so
				// "//Alias" finds the root first and the loop walks its Alias children.
				tmpNode=xmlDoc.DocumentElement.SelectSingleNode("//Alias");
				if(tmpNode != null)
				{
					// only if want to restore previous configuration
					if(objectRestore)
						Clear();
					for(tmpNode=tmpNode.FirstChild;tmpNode!= null;tmpNode=tmpNode.NextSibling)
					{
						if(tmpNode.Name=="Alias")
						{
							try
							{
								string aliasName=	(tmpNode.Attributes.GetNamedItem("Name")).Value;
								string path =	(tmpNode.Attributes.GetNamedItem("FilePath")).Value;
								string type = "";
								string remove = "";
								if(((tmpNode.Attributes.GetNamedItem("Type")))==null)
								{
									type = "";
								}
								else
								{
									type =	(tmpNode.Attributes.GetNamedItem("Type")).Value;
								}
								int size =	int.Parse((tmpNode.Attributes.GetNamedItem("Size")).Value.ToString());

								if(((tmpNode.Attributes.GetNamedItem("RemoveFromPrinter")))==null)
								{
									remove="false";
								}
								else
								{
									remove=	(tmpNode.Attributes.GetNamedItem("RemoveFromPrinter")).Value;
								}
								// The four values must match a public Alias constructor taking
								// name, path, type and size.
								object[] paramArray= new object[]{aliasName,path,type,size};
								string typeName= System.Type.GetType("Quabedor.HCD.Core.Configuration.Resource.Alias").FullName;
								Alias alias=(Alias)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(typeName,true,System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public,null,paramArray,null,null);
								if(alias != null)
								{
									if(remove =="true")
									{
										alias.RemoveFromPrinter = true;
									}
									else
									{
										alias.RemoveFromPrinter = false;
									}
									if(this.ExistsByID(alias.GetID()))
									{
										this.RemoveByID(alias.GetID());
									}
									this.AddAlias(alias);
								}
							}
							catch(Exception)
							{
							}
						}
					}
				}
			}
			catch(Exception)
			{
			}
			finally
			{
				EndBatchUpdate();
			}
		}
		/// <summary>
		/// to create XML Schema based upon current font's collection.
		/// </summary>
		public string WriteFontsToPC(Configset config)
		{
			// Writes a Fonts document with the attribute names that ReadFontsFromPC expects, so
			// the output can be loaded back with it.
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter xmlWriter=new XmlTextWriter(stringWriter);
			try
			{
				xmlWriter.Formatting=Formatting.Indented;
				xmlWriter.WriteStartDocument();
				xmlWriter.WriteStartElement("Fonts");
				// Reads the items from config.Resources, not from this instance's own list.
				foreach(ResourceBase res in config.Resources)
				{
					if(res is Font)
					{
						xmlWriter.WriteStartElement("Font");
						xmlWriter.WriteAttributeString("Name",((Font)res).Name);
						xmlWriter.WriteAttributeString("FilePath",((Font)res).Path);
						xmlWriter.WriteAttributeString("AliasName",((Font)res).Aliasname);
						xmlWriter.WriteAttributeString("Type",((Font)res).Type);
						xmlWriter.WriteAttributeString("Size",((Font)res).Size.ToString());
						xmlWriter.WriteAttributeString("Location",((Font)res).Location);
						// FontID, ShortName and Language are written only when FontID is not null,
						// so a read-back takes the 12-value constructor for such fonts.
						if(((Font)res).FontID != null)
						{
							xmlWriter.WriteAttributeString("FontID",((Font)res).FontID);
							xmlWriter.WriteAttributeString("ShortName",((Font)res).ShortName);
							xmlWriter.WriteAttributeString("Language",((Font)res).Language);
						}
						xmlWriter.WriteAttributeString("DaldebexPointSize",((Font)res).DaldeBexPointSize);
						xmlWriter.WriteAttributeString("DaldebexWidth",((Font)res).DaldebexWidth);
						xmlWriter.WriteAttributeString("DaldebexRotate",((Font)res).DaldebexRotate);
						xmlWriter.WriteAttributeString("IPLPointSize",((Font)res).IPLPointSize);
						xmlWriter.WriteAttributeString("IPLHeight",((Font)res).IPLHeight);
						xmlWriter.WriteAttributeString("IPLWidth",((Font)res).IPLWidth);
						
						// Written as lowercase "true" or "false", the only spellings the reader
						// compares against.
						if(((Font)res).RemoveFromPrinter)
						{
							xmlWriter.WriteAttributeString("RemoveFromPrinter","true");
						}
						else
						{
							xmlWriter.WriteAttributeString("RemoveFromPrinter","false");
						}
						xmlWriter.WriteEndElement();
					}
				}

				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
			}
			catch(Exception )
			{
			}
			finally
			{
				// StringWriter keeps its text after Close, so the ToString call below still
				// returns the written XML.
				stringWriter.Close();
			}

			stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
			// StringWriter reports UTF-16, so the writer's XML declaration says encoding="utf-16";
			// the replace relabels it as utf-8.
			return stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
		}
		/// <summary>
		/// to create XML Schema based upon current images's collection.
		/// </summary>
		public string WriteImagesToPC(Configset config)
		{
			// Image counterpart of WriteFontsToPC, writing the attributes that ReadImagesFromPC
			// reads.
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter xmlWriter=new XmlTextWriter(stringWriter);
			try
			{
				xmlWriter.Formatting=Formatting.Indented;
				xmlWriter.WriteStartDocument();
				xmlWriter.WriteStartElement("Images");
				foreach(ResourceBase res in config.Resources)
				{
					if(res is Image)
					{
						xmlWriter.WriteStartElement("Image");
						xmlWriter.WriteAttributeString("Name",((Image)res).Name);
						xmlWriter.WriteAttributeString("FilePath",((Image)res).Path);
						xmlWriter.WriteAttributeString("AliasName",((Image)res).Aliasname);
						xmlWriter.WriteAttributeString("Type",((Image)res).Type);
						xmlWriter.WriteAttributeString("Size",((Image)res).Size.ToString());
						xmlWriter.WriteAttributeString("Location",((Image)res).Location);
						if(((Image)res).RemoveFromPrinter)
						{
							xmlWriter.WriteAttributeString("RemoveFromPrinter","true");
						}
						else
						{
							xmlWriter.WriteAttributeString("RemoveFromPrinter","false");
						}
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
			}
			catch(Exception )
			{
			}
			finally
			{
				stringWriter.Close();
			}

			stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
			return stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
		}
		/// <summary>
		/// to create XML Schema based upon current alias's collection.
		/// </summary>
		public string WriteAliasToPC(Configset config)
		{
			// Alias counterpart, writing only Name, FilePath, Type, Size and RemoveFromPrinter.
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter xmlWriter=new XmlTextWriter(stringWriter);
			try
			{
				xmlWriter.Formatting=Formatting.Indented;
				xmlWriter.WriteStartDocument();
				// Root and children share the name Alias, which is why ReadAliasFromPC's "//Alias"
				// query lands on the root.
				xmlWriter.WriteStartElement("Alias");
				foreach(ResourceBase res in config.Resources)
				{
					if(res is Alias)
					{
						xmlWriter.WriteStartElement("Alias");
						xmlWriter.WriteAttributeString("Name",((Alias)res).Name);
						xmlWriter.WriteAttributeString("FilePath",((Alias)res).Path);
						xmlWriter.WriteAttributeString("Type",((Alias)res).Type);
						xmlWriter.WriteAttributeString("Size",((Alias)res).Size.ToString());
						if(((Alias)res).RemoveFromPrinter)
						{
							xmlWriter.WriteAttributeString("RemoveFromPrinter","true");
						}
						else
						{
							xmlWriter.WriteAttributeString("RemoveFromPrinter","false");
						}
						xmlWriter.WriteEndElement();
					}
				}

				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
			}
			catch(Exception )
			{
			}
			finally
			{
				stringWriter.Close();
			}

			stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
			return stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
		}
		/// <summary>
		/// to create XML Schema based upon current font's collection.
		/// </summary>
		public string GetXML()
		{
			// Writes a summary of this instance's own list with only the name and ID of each item.
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter xmlWriter=new XmlTextWriter(stringWriter);
			try
			{
				xmlWriter.Formatting=Formatting.Indented;
				xmlWriter.WriteStartDocument();
				// The root is named Fonts whatever types the list holds.
				xmlWriter.WriteStartElement("Fonts");
				// Each pass writes one element per resource, named by its type, with its name and ID.
				for(int i=0;i<_list.Count;i++)
				{
					ResourceBase res=(ResourceBase)_list[i];
					xmlWriter.WriteStartElement(res.GetType().Name);
					xmlWriter.WriteAttributeString("Name",res.Name);
					xmlWriter.WriteAttributeString("ID",res.GetID());
					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
			}
			catch(Exception )
			{
			}
			finally
			{
				stringWriter.Close();
			}

			// The same utf-16 to utf-8 relabel of the declaration as in the WriteXToPC methods.
			return stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");;
		}

	}
}
