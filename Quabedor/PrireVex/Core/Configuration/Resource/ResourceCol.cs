using System;
using System.IO;
using System.Collections;
using Quabedor.PrireVex.Core;

namespace Quabedor.PrireVex.Core.Configuration.Resource
{
	/// <summary>
	/// This is a resource collection. Users can add Fonts, Images, Forms
	/// into this collection.
	/// </summary>
	public class ResourceCol : IEnumerable
	{
		/// <summary>
		/// Indicates if this object has been modified since last
		/// ResetChangedStatus call.
		/// </summary>
		private bool _changed;

		/// <summary>
		/// Is batch update currently in?
		/// </summary>
		private bool _batchUpdate;

		/// <summary>
		/// Are there any potential Changed-Event messages
		/// while batch update?
		/// </summary>
		private bool _changedByBatchUpdate;

		/// <summary>
		/// Changed event handler
		/// </summary>
		public event ChangeEventHandler Change;

		/// <summary>
		/// Internal ArrayList
		/// </summary>
		private ArrayList _list = new ArrayList();

		/// <summary>
		/// Constructor
		/// </summary>
		public ResourceCol()
		{
			LoadDefaultData();
		}


		/// <summary>
		/// To begin a batch update
		/// </summary>
		public void BeginBatchUpdate()
		{
			_batchUpdate = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// To end a batch update
		/// </summary>
		public void EndBatchUpdate()
		{
			// The pending-change flag is honoured only if a batch was actually open, so a stray
			// EndBatchUpdate without BeginBatchUpdate raises no event.
			bool changedByBatchUpdate = _batchUpdate;
			_batchUpdate = false;
			if(changedByBatchUpdate && _changedByBatchUpdate)
			{
				// One summary event with no item replaces every event suppressed during the batch.
				OnChange(this, new ChangeEventArgs());
			}
		}

		/// <summary>
		/// Load default resource data
		/// </summary>
		public virtual void LoadDefaultData()
		{
			_batchUpdate = false;
		}

		/// <summary>
		/// Indicates if this object has been modified since last
		/// ResetChangedStatus call and will be send with next configuration.
		/// </summary>
		public bool RewriteXML { get; set; }

		/// <summary>
		/// Indicates if this object has been modified since last
		/// ResetChangedStatus call.
		/// </summary>
		public bool Changed
		{
			get
			{
				return _changed;
			}
		}

		/// <summary>
		/// Reset the changed status (Changed).
		/// </summary>
		public void ResetChangedStatus()
		{
			_changed = false;
		}

		/// <summary>
		/// To add a resource item into this collection
		/// </summary>
		/// <param name="item"> the item that you want to add</param>
		public int Add(ResourceBase item)
		{
			// IDs must be unique; a duplicate throws and the list is not changed. The item must
			// not be null, since GetID is called on it.
			if(ExistsByID(item.GetID()))
			{
				throw( new ApplicationException(   "Can't duplicate resource (ID already exists)."));
			}
			int result = _list.Add(item);
			_changed = true;
			OnChange(this, new ChangeEventArgs(item));
			return result;
		}

		/// <summary>
		/// To add a resource Font item into this collection
		/// </summary>
		/// <param name="item"> the item that you want to add</param>
		public int AddFont(Font item)
		{
			if(ExistsByID(item.GetID()))
			{
				throw( new ApplicationException(   "Can't duplicate resource (ID already exists)."));
			}
			int result = _list.Add(item);
			_changed = true;
			OnChange(this, new ChangeEventArgs(item));
			return result;
		}

		/// <summary>
		/// Indexer
		/// </summary>
		public ResourceBase this[int index]
		{
			get
			{
				return (ResourceBase)_list[index];
			}
		}

		/// <summary>
		/// Count of items
		/// </summary>
		public int Count
		{
			get
			{
				return _list.Count;
			}
		}

		/// <summary>
		/// IEnumerable implementation
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		/// <summary>
		/// To arrange the sequence of the files,
		/// Those with HostInfo was put before other files  
		/// </summary>
		public void SortAddedResFirst()
		{
			// Two passes keep the original relative order inside each group, so the sort is
			// stable. No Change event is raised.
			ArrayList tmpList = new ArrayList(_list);
			_list.Clear();
			foreach(ResourceBase res in tmpList)
			{
				if(res.HaveHostSideInfo)
				{
					_list.Add(res);
				}
			}

			foreach(ResourceBase res in tmpList)
			{
				if(!res.HaveHostSideInfo)
				{
					_list.Add(res);
				}
			}
		}

		/// <summary>
		/// To get all resources to be removed from printer
		/// </summary>
		/// <returns></returns>
		public ResourceBase[] GetRemovedFiles()
		{
			ArrayList list = new ArrayList();
			foreach(ResourceBase resource in this)
			{
				if(resource.RemoveFromPrinter)
				{
					list.Add(resource);
				}
			}
			return (ResourceBase[])list.ToArray(typeof(ResourceBase));
		}

		/// <summary>
		/// To remove all Font resources into this collection
		/// </summary>
		public void  RemoveAllFonts()
		{
			ResourceBase[] resourceArray;
			ResourceBase resource = null;
			if(_list.Count > 0)
			{
				// A copy is iterated because RemoveByID changes _list; each removal raises its own
				// Change event unless a batch is open.
				resourceArray = new ResourceBase[_list.Count];
				_list.CopyTo(resourceArray);

				for(int i = 0; i < resourceArray.Length; i++)
				{
					if(resourceArray[i] is Font)
					{
						resource = resourceArray[i];
						RemoveByID(resource.GetID());
					}
				}
			}
		}

		/// <summary>
		/// To remove all Image and ImageFile resources into this collection
		/// </summary>
		public void  RemoveAllImages()
		{
			ResourceBase[] resourceArray;
			ResourceBase resource = null;
			 
			if(_list.Count > 0)
			{
				resourceArray = new ResourceBase[_list.Count];
				_list.CopyTo(resourceArray);

				for(int i = 0; i < resourceArray.Length; i++)
				{
					if(resourceArray[i] is Image || resourceArray[i] is ImageFile)
					{
						resource = resourceArray[i];
						RemoveByID(resource.GetID());
					}
				}
			}
		}

		/// <summary>
		/// To remove all Form and FormFile resources into this collection
		/// </summary>
		public void  RemoveAllForms()
		{
			ResourceBase[] resourceArray;
			ResourceBase resource = null;
			 
			if(_list.Count > 0)
			{
				resourceArray = new ResourceBase[_list.Count];
				_list.CopyTo(resourceArray);

				for(int i = 0; i < resourceArray.Length; i++)
				{
					if(resourceArray[i] is Form || resourceArray[i] is FormFile)
					{
						resource = resourceArray[i];
						RemoveByID(resource.GetID());
					}
				}
			}
		}

		/// <summary>
		/// To remove a resource item by its ID
		/// </summary>
		/// <param name="ID"> the ID of item that you want to remove</param>
		public void RemoveByID(string ID)
		{
			ResourceBase item = GetItem(ID);
			if(item != null)
			{
				_list.Remove(item);
				_changed = true;
				OnChange(this, new ChangeEventArgs(item));
			}
		}

		/// <summary>
		/// To remove a resource item by its index
		/// </summary>
		/// <param name="index">the index of item that you want to remove</param>
		public void RemoveAt(int index)
		{
			// The indexer throws for an index out of range, so the null check only covers a null
			// item in the list.
			ResourceBase item = this[index];
			if(item != null)
			{
				_list.RemoveAt(index);
				_changed = true;
				OnChange(this, new ChangeEventArgs(item));
			}
		}

		/// <summary>
		/// Remove all items
		/// </summary>
		public void Clear()
		{
			_list.Clear();
			_changed = true;
			OnChange(this, new ChangeEventArgs());
		}

		/// <summary>
		/// To generate a Changed-Event message
		/// </summary>
		/// <param name="sender"> the object that pass this message</param>
		/// <param name="e"> a ChangeEventArgs object</param>
		protected internal void OnChange(Object sender, ChangeEventArgs e)
		{
			// While a batch is open, events are not raised but remembered; EndBatchUpdate then
			// raises a single event if anything changed.
			if(!_batchUpdate)
			{
				if(Change != null)
				{
					Change(sender, e);
				}
			}
			else
			{
				//sign if any Changed-Event message while batch update
				_changedByBatchUpdate = true;
			}
		}

		/// <summary>
		/// To compare data of Object with this class.
		/// This method does not check SDK filter and PrinterInfo attribute
		/// </summary>
		/// <param name="obj"> an Object to compare with this class</param>
		/// <returns>
		/// True: Resource files informations are the same.
		/// False: Info are not the same.
		/// </returns>
		public bool CompareEquals(object obj)
		{
			bool retValue = false;
			// Types must match exactly, so a derived collection never equals a base one.
			if(obj.GetType() == this.GetType() &&
				obj is ResourceCol)
			{
				ResourceCol objTemp = (ResourceCol)obj;
				if(objTemp.Count == this.Count)
				{
					retValue = true;
					foreach(ResourceBase res in this)
					{
						if(objTemp.ExistsByID(res.GetID()))    //the same ID
						{
							ResourceBase resObjTemp = objTemp.GetItem(res.GetID());
							// Only IDs and sizes are compared; other fields may differ and still
							// count as equal.
							if(res.Size != resObjTemp.Size)    //different size
							{
								retValue = false;
								break;
							}
						}
						else
						{
							retValue = false;
							break;
						}
						retValue = true;
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// To find a resource item by its ID, traversal all items
		/// </summary>
		/// <param name="id">id of an item you want to search.</param>
		/// <returns>True, if it was founded.</returns>
		public bool  ExistsByID(string id)
		{
			foreach(ResourceBase item in _list)
			{
				if(item.GetID() == id)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// To get resource item by its ID
		/// </summary>
		/// <param name="id"> an id of a resource item you want to get.</param>
		/// <returns>a resource item or a null value.</returns>
		public ResourceBase GetItem(string id)
		{
			ResourceBase retItem = null;
			foreach(ResourceBase item in _list)
			{
				if(item.GetID() == id)
				{
					retItem = item;
					break;
				}
			}
			return retItem;
		}

		/// <summary>
		/// To get a Font item by its Name
		/// </summary>
		/// <param name="name"> the Name of Font item you want to get.</param>
		/// <returns>a Font item or a null value.</returns>
		public Font GetFontItem(string name)
		{
			Font retItem = null;
			for(int i = 0; i < _list.Count; i++)
			{
				if(_list[i] is Font && ((Font)_list[i]).Name == name)
				{
					retItem = (Font)_list[i];
					break;
				}
			}
			return retItem;
		}

		/// <summary>
		/// To copy data from the ResourceCol collection
		/// </summary>
		/// <param name="col">the ResourceCol collection</param>
		public void CopyData(ResourceCol col)
		{
			try
			{
				// Batch mode collapses the many Remove/Add events below into one event, raised in
				// the finally block even when copying fails.
				this.BeginBatchUpdate();
				// The list is cleared before the loop, so GetItem finds only items already copied
				// from col in this pass; a match means col holds a duplicate ID, and the later
				// entry replaces the earlier one.
				this._list.Clear();

				ResourceBase newItem;
				ResourceBase myItem;
				foreach(ResourceBase item in col)
				{
					myItem = this.GetItem(item.GetID());
					if(myItem != null)
					{
						if(myItem is File && item is File)
						{
							if(myItem is FormFile)
							{
								newItem = new FormFile((File)item);
							}
							else if(myItem is ImageFile)
							{
								newItem = new ImageFile((File)item);
							}
							else
							{
								newItem = (File)item;
							}

							// A replacement keeps the source file path of the item it replaces
							// when that item had host-side info.
							if(myItem.HaveHostSideInfo)
							{
								((File)newItem).SourceFullName = ((File)myItem).SourceFullName;
							}

							// Remove before Add, because Add throws on an existing ID.
							this.RemoveByID(item.GetID());
							this.Add(newItem);
						}
						else if(myItem is Font && item is Font)
						{
							this.RemoveByID(item.GetID());
							this.AddFont((Font)item);
						}
						else if(item is Font)                        //Font in ResourceCol	
						{
							this.RemoveByID(item.GetID());
							this.AddFont((Font)item);
						}
						else
						{
							this.RemoveByID(item.GetID());
							this.Add(item);
						}
					}
					else
					{
						if(item is Font)
						{
							this.AddFont((Font)item);
						}
						else
						{
							this.Add(item);
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure is rethrown as ApplicationException carrying the inner exception
				// text; items copied before the failure stay in the list.
				throw( new ApplicationException(string.Format(   "Error: Can't copy resources.\n{0}", ex)));
			}
			finally
			{
				this.EndBatchUpdate();
			}
		}

		/// <summary>
		/// To print out all names of Resources
		/// </summary>
		/// <returns> the formated string include all names of resources.</returns>
		public override string  ToString()
		{
			System.Text.StringBuilder resStr = new System.Text.StringBuilder();
			foreach(ResourceBase res in this)
			{
				resStr.Append(string.Format(   "Type:{0} Name:{1} ID: {2}\n", res.GetType().Name, res.Name, res.GetID()));
			}
			return resStr.ToString();

		}

		/// <summary>
		/// To count the files witch are existed in Host.
		/// </summary>
		/// <returns> a count of files.</returns>
		public int CountHostFiles()
		{
			int count = 0;
			foreach(ResourceBase item in this)
			{
				if(item is File)
				{
					if(item.HaveHostSideInfo)
						count ++;
				}
				else if(item is Font && item.Description == "Host")
				{
					count ++;
				}
			}
			return count;
		}

		/// <summary>
		/// To get the files which are existed in Host.
		/// </summary>
		/// <returns> an array of FormFiles and ImageFiles.</returns>
		public File[] GetHostFiles()
		{
			ArrayList list = new ArrayList();
			foreach(ResourceBase item in this)
			{
				if(item is FormFile || item is ImageFile)
				{
					if(item.HaveHostSideInfo)
						list.Add(item);
				}
			}
			return (File[])list.ToArray(typeof(File)); ;
		}

		/// <summary>
		/// To remove resource's source filenames
		/// </summary>
		public void RemovePrinterSideInfo()
		{
			// Walking backwards keeps the remaining indices valid while items are removed. Items
			// without host-side info are dropped; host files keep their entry but lose their
			// file-system info. No Change event is raised and Changed is not set.
			for(int i = this._list.Count - 1; i >= 0; i--)
			{
				ResourceBase resource = (ResourceBase)this._list[i];
				if(!resource.HaveHostSideInfo)
				{
					this._list.RemoveAt(i);
				}
				else if(resource is File)
				{
					((File)resource).Info = null;
				}
			}
		}

		/// <summary>
		/// To remove resources to be deleted from printer
		/// </summary>
		public void RemovePrinterFiles()
		{
			// Walks backwards for the same reason; removal here also raises no Change event and
			// leaves Changed untouched.
			for(int i = this._list.Count - 1; i >= 0; i--)
			{
				ResourceBase resource = (ResourceBase)this._list[i];
				if(resource.RemoveFromPrinter)
				{
					this._list.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// To load/restore resources information from XML document
		/// </summary>
		/// <param name="xml"> the source XML string</param>
		public void LoadXml(string xml)
		{
			LoadXml(xml, true);
		}

		/// <summary>
		/// To load/restore resources information from XML document. This doesn't raise
		/// any exceptions, may be there is wrong configuration data.
		/// </summary>
		/// <param name="xml"> the source XML string</param>
		public void LoadXml(string xml, bool objectRestore)
		{
			try
			{
				// Errors are swallowed both for the whole document and for each Resource element,
				// so a bad element is skipped and the rest still load; a document that fails to
				// parse leaves the collection unchanged.
				this.BeginBatchUpdate();
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// No resolver, so external entities and DTDs referenced by the XML are not
				// fetched.
				doc.XmlResolver = null;
				doc.LoadXml(xml);
				System.Xml.XmlNode rootNode = doc.SelectSingleNode("//Resources");
				if(rootNode != null)
				{
					if(objectRestore)
					{
						// With objectRestore false, loaded items are merged into the existing
						// list, an item with an existing ID replacing the old one.
						this.Clear();
					}
					rootNode = rootNode.FirstChild;

					while(rootNode!= null)
					{
						if(rootNode.Name == "Resource")
						{
							try
							{
								// A missing required attribute makes GetNamedItem return null and
								// throws, which skips just this element.
								string resName = rootNode.Attributes.GetNamedItem("Name").Value; 
								int resSize = System.Xml.XmlConvert.ToInt32(rootNode.Attributes.GetNamedItem("Size").Value);
								string resDescription = rootNode.Attributes.GetNamedItem("Desc").Value;
								string resultClassName = rootNode.Attributes.GetNamedItem("ClassName").Value;
								if(resultClassName == "Font")
								{
									bool resultRemove = false;
									if(rootNode.Attributes["Remove"] != null)
									{
										resultRemove = rootNode.Attributes.GetNamedItem("Remove").Value.ToUpper().Equals("TRUE");
									}
									string resultTrueTypeFont = rootNode.Attributes.GetNamedItem("TrueTypeFont").Value;
									int resultHeight = System.Xml.XmlConvert.ToInt32(rootNode.Attributes.GetNamedItem("Height").Value);
									int resultWidth = System.Xml.XmlConvert.ToInt32(rootNode.Attributes.GetNamedItem("Width").Value);
									int resultStyle = System.Xml.XmlConvert.ToInt32(rootNode.Attributes.GetNamedItem("Style").Value);
									int resultStrikeOut = System.Xml.XmlConvert.ToInt32(rootNode.Attributes.GetNamedItem("StrikeOut").Value);
									int resultUnderLine = System.Xml.XmlConvert.ToInt32(rootNode.Attributes.GetNamedItem("UnderLine").Value);
									int resultRotation = System.Xml.XmlConvert.ToInt32(rootNode.Attributes.GetNamedItem("Rotation").Value);
									string resultOutputRange = rootNode.Attributes.GetNamedItem("OutputRange").Value;
									string resultRequiredMemory = rootNode.Attributes.GetNamedItem("RequiredMemory").Value;
									int resultCharacterNumber = System.Xml.XmlConvert.ToInt32(rootNode.Attributes.GetNamedItem("CharacterNumber").Value);
                                    string resultUnicodeIndexes = rootNode.Attributes.GetNamedItem("UnicodeIndexes").Value;

									// Values are space separated, as written by GetXML, for
									// example "32 65 66" gives {32, 65, 66}. An empty attribute
									// yields an empty array.
									string[] items = resultUnicodeIndexes.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
									int count = items.GetLength(0);
									int[] unicodeIndexes = new int[count];
									for(int i = 0; i < count; i++)
									{
										unicodeIndexes[i] = Convert.ToInt32(items[i]);
									}

									string resultMapCodes = rootNode.Attributes.GetNamedItem("MapCodes").Value;
									items = resultMapCodes.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
									count = items.GetLength(0);
									int[] mapCodes = new int[count];
									for(int i = 0; i < count; i++)
									{
										mapCodes[i] = Convert.ToInt32(items[i]);
									}

									int resultFontWidth = 0;
									try
									{
										// Older XML without PrinterFontWidth falls into the catch,
										// where the width is recomputed and RewriteXML is set so
										// the list is saved again with the value.
										resultFontWidth = System.Xml.XmlConvert.ToInt32(rootNode.Attributes.GetNamedItem("PrinterFontWidth").Value);
									}
									catch 
									{
										//Get default Printer Font Width  from Use generalized function
										this.RewriteXML = true;
										FontConvert fontConvert = new FontConvert();
										fontConvert.TrueTypeFont = resultTrueTypeFont;
										fontConvert.PrinterFontName = resName;
										// The Size attribute, not Height, is passed as the
										// converter height.
										fontConvert.Height = resSize;
										fontConvert.Width = resultWidth;
										fontConvert.Style = resultStyle;
										// Any nonzero value counts as set for strikeout, underline
										// and rotation.
										if(resultStrikeOut == 0)
											fontConvert.Strikeout = false;
										else
											fontConvert.Strikeout = true;
										if(resultUnderLine == 0)
											fontConvert.Underline = false;
										else
											fontConvert.Underline = true;
										if(resultRotation == 0)
											fontConvert.Rotation = false;
										else
											fontConvert.Rotation = true;

										fontConvert.UnicodeIndexes = unicodeIndexes;
										fontConvert.MapCodes = mapCodes;
										fontConvert.CreateFontArray();
										resultFontWidth = fontConvert.PrinterFontWidth;
										fontConvert.Dispose();
									}

                                    // The order must match the public Font-derived constructor
                                    // that CreateInstance binds to; reordering or adding an
                                    // argument makes the lookup fail and the element is skipped.
                                    object[] pargs = new object[] { resName, resSize, resDescription, resultTrueTypeFont, 
																			resultHeight, resultWidth, resultStyle, resultStrikeOut,
																			resultUnderLine, resultRotation, resultOutputRange, unicodeIndexes,
																			mapCodes, resultRequiredMemory, resultCharacterNumber, resultFontWidth
																	  };
									// ClassName is resolved only within this namespace; an unknown
									// name gives a null type and the element is skipped.
									string resType = System.Type.GetType("Quabedor.PrireVex.Core.Configuration.Resource." + resultClassName).FullName;
									Font fontItem = (Font)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(
										resType, true,
										System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
										null, pargs, null, new object[0]);

									if(fontItem != null)
									{
										fontItem.RemoveFromPrinter = resultRemove;

										// Existing IDs are replaced rather than rejected, because
										// Add and AddFont throw on duplicates.
										if(this.ExistsByID(fontItem.GetID()))
										{
											this.RemoveByID(fontItem.GetID());
										}
										this.AddFont(fontItem);
									}
								}
								else
								{
									string fsInfo = "";
									if(rootNode.Attributes["FSInfo"] != null)
									{
										fsInfo = rootNode.Attributes.GetNamedItem("FSInfo").Value;
									}
									bool resultRemove = false;
									if(rootNode.Attributes["Remove"] != null)
									{
										resultRemove = rootNode.Attributes.GetNamedItem("Remove").Value.ToUpper().Equals("TRUE");
									}

									string resSourceFilePath = null;
									if(rootNode.FirstChild != null)
									{
										resSourceFilePath = rootNode.FirstChild.Value;
									}

									object[] pargs = null;
									// The element text, when present, is the host source path
									// written by GetXML and selects the four-argument constructor.
									if(resSourceFilePath == null)
									{
										pargs = new object[3]{resName, resSize, resDescription};
									}
									else
									{
										pargs = new object[4]{resName, resSize, resDescription, resSourceFilePath};
									}
									string resType =  System.Type.GetType("Quabedor.PrireVex.Core.Configuration.Resource." + resultClassName).FullName;

									ResourceBase resourceItem = (ResourceBase)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(
										resType, true,
										System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
										null, pargs, null, new object[0]);
									if(resourceItem != null)
									{
										resourceItem.RemoveFromPrinter = resultRemove;

										if(this.ExistsByID(resourceItem.GetID()))
										{
											this.RemoveByID(resourceItem.GetID());
										}
										// An empty or absent FSInfo leaves Info unset.
										if(resourceItem is File && fsInfo.Length > 0)
										{
											((File)resourceItem).Info = new FileSystemItemInfo(fsInfo);
										}
										this.Add(resourceItem);
									}
								}
							}
							catch(Exception)
							{
							}
						}
						rootNode = rootNode.NextSibling;
					}
				}
			}
			catch(Exception)
			{
            }
			finally
			{
				this.EndBatchUpdate();
			}
		}

		/// <summary>
		/// To save resources information in XML format
		/// </summary>
		/// <returns> a XML string</returns>
		public string GetXML()
		{
			StringWriter stringWriter = new StringWriter();
			System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter(stringWriter);
			try
			{
				xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
				xmlTextWriter.WriteStartDocument();
				xmlTextWriter.WriteStartElement("Resources");
				for(int i = 0; i < this._list.Count; i++)
				{
					if(_list[i] is Font)
					{
						Font fontTempObj = (Font)this._list[i];

						string unicodeIndex = string.Empty;
						for(int j = 0; j < fontTempObj.UnicodeIndexes.GetLength(0); j++)
						{
							// Values are joined with single spaces and the trailing space trimmed,
							// the format LoadXml splits on.
							unicodeIndex += fontTempObj.UnicodeIndexes[j] + " ";
						}
						unicodeIndex = unicodeIndex.TrimEnd();

						string mapCodes = string.Empty;
						for(int j = 0; j < fontTempObj.MapCodes.GetLength(0); j++)
						{
							mapCodes += fontTempObj.MapCodes[j] + " ";
						}
						mapCodes = mapCodes.TrimEnd();

						xmlTextWriter.WriteStartElement("Resource");
						xmlTextWriter.WriteAttributeString("ClassName", fontTempObj.GetType().Name);
						xmlTextWriter.WriteAttributeString(   "Name", fontTempObj.Name);
						xmlTextWriter.WriteAttributeString(   "Size", System.Xml.XmlConvert.ToString(fontTempObj.Size));
						xmlTextWriter.WriteAttributeString(   "Desc", fontTempObj.Description);
						xmlTextWriter.WriteAttributeString(   "TrueTypeFont", fontTempObj.SelectedFont);
						xmlTextWriter.WriteAttributeString(   "Height", System.Xml.XmlConvert.ToString(fontTempObj.Height));
						xmlTextWriter.WriteAttributeString(   "Width", System.Xml.XmlConvert.ToString(fontTempObj.Width));
						xmlTextWriter.WriteAttributeString(   "Style", System.Xml.XmlConvert.ToString(fontTempObj.Style));
						xmlTextWriter.WriteAttributeString(   "StrikeOut", System.Xml.XmlConvert.ToString(fontTempObj.StrikeOut));
						xmlTextWriter.WriteAttributeString(   "UnderLine", System.Xml.XmlConvert.ToString(fontTempObj.UnderLine));
						xmlTextWriter.WriteAttributeString(   "Rotation", System.Xml.XmlConvert.ToString(fontTempObj.Rotation));
						xmlTextWriter.WriteAttributeString(   "OutputRange", fontTempObj.OutputRange);
						xmlTextWriter.WriteAttributeString(   "CharacterNumber", System.Xml.XmlConvert.ToString(fontTempObj.CharNumber));
						xmlTextWriter.WriteAttributeString(   "PrinterFontWidth", System.Xml.XmlConvert.ToString(fontTempObj.PrinterFontWidth));
						xmlTextWriter.WriteAttributeString(   "UnicodeIndexes", unicodeIndex);
						xmlTextWriter.WriteAttributeString(   "MapCodes", mapCodes);
						xmlTextWriter.WriteAttributeString(   "RequiredMemory", fontTempObj.RequiredMemory);
						// Written via bool.ToString, "True" or "False"; LoadXml compares
						// case-insensitively.
						xmlTextWriter.WriteAttributeString(   "Remove", fontTempObj.RemoveFromPrinter.ToString());
					}
					else
					{
						ResourceBase obj = (ResourceBase)this._list[i];
						xmlTextWriter.WriteStartElement("Resource");
						xmlTextWriter.WriteAttributeString("ClassName", obj.GetType().Name);
						xmlTextWriter.WriteAttributeString(   "Name", obj.Name);
						xmlTextWriter.WriteAttributeString(   "Size", System.Xml.XmlConvert.ToString(obj.Size));
						xmlTextWriter.WriteAttributeString(   "Desc", obj.Description);
						xmlTextWriter.WriteAttributeString(   "Remove", obj.RemoveFromPrinter.ToString());
						if(obj is File && ((File)obj).Info != null)
						{
							xmlTextWriter.WriteAttributeString(   "FSInfo", ((File)obj).Info.ToString());

						}
						if(obj is Folder && ((Folder)obj).Info != null)
						{
							xmlTextWriter.WriteAttributeString(   "FSInfo", ((Folder)obj).Info.ToString());
						}
						if(obj is File && ((File)obj).HaveHostSideInfo)
						{
							// The host source path goes into the element text, where LoadXml reads
							// it from the first child.
							xmlTextWriter.WriteString(((File)obj).SourceFullName);
						}
					}
					xmlTextWriter.WriteEndElement();
				}
				xmlTextWriter.WriteEndElement();
				xmlTextWriter.WriteEndDocument();
			}
			catch(Exception)
			{
            }
			finally
			{
				stringWriter.Close();
			}
			// The writer targets a StringWriter, so the declaration says utf-16; it is rewritten
			// to utf-8 so the returned text states the encoding it is meant to be stored in. Any
			// exception while writing is swallowed, so the result may be a partial document.
			return stringWriter.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}
	}

}
