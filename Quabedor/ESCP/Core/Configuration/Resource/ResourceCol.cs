using System;
using System.Collections;
using System.Text;

namespace Quabedor.ESCP.Core.Configuration.Resource
{
	/// <summary>
	/// Ordered collection of printer resources (fonts and images). IDs are unique across the whole
	/// list; short names are unique among fonts and, separately, among images, so a font and an
	/// image may share a short name.
	/// </summary>
	public class ResourceCol : IEnumerable
	{
		private ArrayList _list = new ArrayList();

		/// <summary>
		/// Set by every add, remove or clear and cleared only by ResetChangedStatus, so it reports
		/// changes made since the last save or reset.
		/// </summary>
		private bool _changed = false;
		public bool Changed{get{return _changed;}}

		private bool _batchUpdate = false;
		private bool _changedByBatchUpdate = false;

		public ResourceCol()
		{
			LoadDefaultData();
		}

		/// <summary>
		/// Notify events do not occur during a batch update.
		/// EndBatchUpdate() notifies if a notify event was missed
		/// due to the batch update setting.
		/// </summary>
		public void BeginBatchUpdate()
		{
			_batchUpdate = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// Notify events do not occur during a batch update.
		/// EndBatchUpdate() notifies if a notify event was missed
		/// due to the batch update setting.
		/// </summary>
		public void EndBatchUpdate()
		{
			// Capture before clearing so an EndBatchUpdate without a matching Begin does not raise
			// a spurious notification.
			bool notify = _batchUpdate;
			_batchUpdate = false;

			if( notify && _changedByBatchUpdate )
			{
				// A batch collapses all of its changes into one event with empty arguments, so
				// listeners cannot tell which item changed.
				OnChange(this, new ChangeEventArgs());
			}
		}

		public virtual void LoadDefaultData()
		{
			// Called from the constructor, so an override runs before the derived class's
			// constructor body has run.
			_batchUpdate = false;
		}

		public void ResetChangedStatus()
		{
			_changed = false;
		}

		public int Add(ResourceBase item)
		{

			// Only one item may have a given ID. The font and image short-name checks below apply
			// on top of this ID check.
			if (ExistsByID(item.GetID()))
			{
				//Do not allow the user to download a resource with the same name.
				throw new ApplicationException("Can't duplicate resource.  Name already in use.");
			}

			if (item is Core.Configuration.Resource.Font)
			{
								
				//Go through the list and check each resource.  If the resource is a font,
				//compare the fonts short name with this item.  If they are the same, don't add it.
				foreach (ResourceBase r in _list)
				{
					

					if (r is Core.Configuration.Resource.Font && item.ShortName == r.ShortName)
					{
						//Do not allow the user to download a resource with the same short name (font character).
						throw new ApplicationException("Can't duplicate resource.  Short Name already in use.");
					}
				}
			}

			if (item is Core.Configuration.Resource.Image)
			{
				//Go through the list and check each resource.  If the resource is an image,
				//compare the images short name with this item.  If they are the same, don't add it.
				foreach (ResourceBase r in _list)
				{
					if (r is Core.Configuration.Resource.Image && item.ShortName == r.ShortName)
					{
						//Do not allow the user to download a resource with the same short name (image character).
						throw new ApplicationException("Can't duplicate resource.  Short Name already in use.");
					}
				}
			}


			// The list is updated before the event fires, so handlers already see the new item and
			// Count.
			int i = _list.Add(item);
			_changed = true;
			OnChange(this, new ChangeEventArgs(item as IResource));
			return i;
		}


		public ResourceBase this[int index]{get{return (ResourceBase) _list[index];}}
		public int Count{get{return _list.Count;}}


		#region IEnumerable Members


		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		#endregion







		/// <summary>
		/// Sorts the _list array.  This method places added resources at the top
		/// of the list.
		/// </summary>
		public void SortAddedResFirst()
		{ 
			// Stable partition: items with the RESIDENT state come first, then the others, and each
			// group keeps its original relative order.
			ArrayList resources = new ArrayList(_list);
			_list.Clear();

			//Add all resources that are marked as added
			foreach(ResourceBase res in resources)
			{
				if(res.ResourceStatus == ResourceBase.ResourceState.RESIDENT)
				{
					_list.Add(res);
				}
			}

			//Add all previous resources
			foreach(ResourceBase res in resources)
			{
				if(res.ResourceStatus != ResourceBase.ResourceState.RESIDENT)
				{
					_list.Add(res);
				}
			}
		
	
		}


		public void RemoveByID(string ID)
		{
			ResourceBase res= GetItem(ID);
			if (res != null)
			{
				_list.Remove(res);
				_changed = true;
				OnChange(this, new ChangeEventArgs(res as IResource));
			}
		}

		/// <summary>
		/// Removes a specific resource by index.
		/// </summary>
		/// <param name="index">The index to remove.</param>
		public void RemoveAt(int index)
		{
			// The indexer throws for a bad index before the null check is reached; the check only
			// skips a null entry.
			ResourceBase res = this[index];


			if (res != null)
			{
				_list.RemoveAt(index);
				_changed = true;
				OnChange(this, new ChangeEventArgs(res as IResource));
			}
		}


		public void Clear()
		{
			_list.Clear();
			_changed = true;
			OnChange(this, new ChangeEventArgs());
		}

		#region Change Handling
		
		public event ChangeEventHandler Change;

		protected internal void OnChange(object sender, ChangeEventArgs e)
		{
			
			// During a batch the event is not raised. The miss is only recorded and replayed once
			// by EndBatchUpdate.
			if (!_batchUpdate)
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
		#endregion
		
		public bool CompareEquals(object obj)
		{
			bool val = false;

			// Items in the RESIDENT state are skipped, so an empty collection, or one holding only
			// RESIDENT items, equals another of the same count.
			if (this.GetType() == obj.GetType())
			{
				if (obj is ResourceCol)
				{
					ResourceCol col = (ResourceCol) obj;

					if (col.Count == Count)
					{
						val = true;
						foreach (ResourceBase res in this)
						{
							if (res.ResourceStatus != ResourceBase.ResourceState.RESIDENT)
							{
								//The resource must exist in the other collection.
								if (!col.ExistsByID(res.GetID()))
								{
									val = false;
									break;
								}

								//This resource exists.  Check the state.
								if (res.ResourceStatus == ResourceBase.ResourceState.INSTALLED)
								{
									// Equality needs every non-RESIDENT item to be in the INSTALLED
									// state and to have a matching ID in the other collection.
									// Counts must also match, but the other collection's own
									// states are never checked.
									val = true;
								}
								else
								{
									val = false;
									break;
								}
							}
						}
					}
				}
			}

			return val;
		}

		public bool ExistsByID(string id)
		{
			//Go through the list and check each resource to see if the passed in resource already exist.
			foreach (ResourceBase res in _list)
			{
				if (res.GetID() == id)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Indicates if a resident font already exists by name or font character.
		/// </summary>
		/// <param name="fHeader">The font header to check.</param>
		/// <returns>True if the font already exists.  False otherwise.</returns>
		public bool ResidentFontExists(Core.Configuration.Resource.Font.FontHeader fHeader)
		{
			string shortName = string.Empty;
			bool val = false;
			

			//Go through the list and check each resource to see if the passed in resource already exists by name.
			foreach (ResourceBase res in _list)
			{

				// Only RESIDENT items are compared here, and the name comparison ignores case. This
				// is the reverse of DownloadFontExists, which skips RESIDENT items.
				if (res.ResourceStatus == ResourceBase.ResourceState.RESIDENT)
				{
					if (res.Name.ToUpper().Equals(fHeader.Name.ToUpper()) || res.ShortName == fHeader.CharName)
					{
						val = true;



						break;
					}
				}
			}

			return val;
		}

		/// <summary>
		/// Indicates if a host font already exists by name or font character.
		/// </summary>
		/// <param name="fHeader">The font header to check.</param>
		/// <returns>True if the font already exists.  False otherwise.</returns>
		public bool DownloadFontExists(Core.Configuration.Resource.Font.FontHeader fHeader)
		{
			bool val = false;


			//Go through the list and check each resource to see if the passed in resource already exists by name.
			foreach (ResourceBase res in _list)
			{
				if (res is Core.Configuration.Resource.Font)
				{
					if (res.ResourceStatus != ResourceBase.ResourceState.RESIDENT)
					{
						if (res.Name.ToUpper().Equals(fHeader.Name.ToUpper()) || res.ShortName == fHeader.CharName)
						{
							val = true;
							break;
						}
					}
				}
			}


			return val;
		}

		/// <summary>
		/// Indicates if a host image already exists by name.
		/// </summary>
		/// <param name="name">The name of the image to check.</param>
		/// <returns>True if the image already exists.  False otherwise.</returns>
		public bool DownloadImageExists(string name, char shortName, out string outName, out char outShortName)
		{
			bool val = false;

			//Go through the list and check each resource to see if the passed in resource already exists by name.
			foreach (ResourceBase res in _list)
			{
				if (res is Core.Configuration.Resource.Image)
				{
					// Unlike the font checks, RESIDENT images are included here. The matching item's
					// name and short name are returned so the caller can report the conflict.
					if (res.Name.ToUpper().Equals(name.ToUpper()) || res.ShortName == shortName)
					{
						outName = res.Name;
						outShortName = res.ShortName;
						return true;
					}
				}
			}

			// The out parameters must be assigned on every path; a space is returned as the short
			// name when nothing matches.
			outName = "";
			outShortName = ' ';
			return val;
		}

		public ResourceBase GetItem(string id)
		{
			ResourceBase val = null; 

			foreach (ResourceBase res in _list)
			{
				if (res.GetID() == id)
				{
					val = res;
					break;
				}
			}

			return val;
		}

		/// <summary>
		/// Changes a specific resource's state.
		/// </summary>
		/// <param name="id">The id of the resource to change.  This is the resource's name.</param>
		/// <param name="state">The new state of the resource.</param>
		public void ChangeItemState(string id, ResourceBase.ResourceState state)
		{
			//Go through the list and check each resource to see if the passed in resource already exist.
			for (int i = 0; i < _list.Count; i++)
			{
				// There is no break, so every entry with this ID is updated, although Add keeps
				// IDs unique.
				if (((ResourceBase)_list[i]).GetID() == id)
				{
					((ResourceBase)_list[i]).ResourceStatus = state;
				}
			}
		}

		public void CopyData(ResourceCol col)
		{

			try
			{
				// Suppresses per-item events so that the finally block raises at most one Change
				// event for the whole copy.
				BeginBatchUpdate();
			
				// The list is emptied first, so GetItem below only finds duplicates that occur
				// within the source collection itself.
				_list.Clear();

				foreach (ResourceBase res in col)
				{
					//Check to see if the file exists already.
					ResourceBase newRes = GetItem(res.GetID());


					if (newRes != null)
					{
						//The resource already exists.  Keep the desc and state sets
						if (newRes is Font || newRes is Image)
						{
							RemoveByID(res.GetID());

							//Add the new font to the resources view
							if (newRes is Font)
							{
								// Fonts and images are added as new objects built from the source
								// item; other types are added by reference and stay shared with
								// the source.
								Add(new Font(res as Font));
							}
							else if (newRes is Image)
							{
								Add(new Image(res as Image));
							}
						}
						else
						{
							RemoveByID(res.GetID());
							Add(res);
						}

					}
					else
					{
						//Resource does not exist yet.
						Add(res);
					}
					
				}
			}
			catch (Exception e)
			{
				// Any failure, including a duplicate short name rejected by Add, leaves the
				// collection partly filled. The batch is still closed by the finally block.
				throw new ApplicationException("Error: Can't copy resources.\n" + e);
			}
			finally
			{
				EndBatchUpdate();
			}
		}


		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
	
			foreach (ResourceBase r in this)
			{
				sb.Append(String.Format("Type:{0} Name:{1} ID: {2}\n", r.GetType().Name, r.Name, r.GetID()));
			}

			return sb.ToString();
		}


		/// <summary>
		/// Counts the number of files that will be downloaded to the printer when it
		/// is configured.
		/// </summary>
		/// <returns>The number of files that will be downloaded to the printer when it
		/// is configured.</returns>
		public int CountHostFiles()
		{
			int count = 0;

			foreach (ResourceBase res in this)
			{
				if (res.ResourceStatus != ResourceBase.ResourceState.RESIDENT)
				{
					count++;
				}
			}

			return count;
		}


		public Font[] GetDownloadFonts()
		{
			ArrayList fonts = new ArrayList();
			
			
			for (int i = 0; i < _list.Count; i++)
			{
				// The cast throws InvalidCastException as soon as the list holds any non-Font
				// item, so this should only be called on a font-only collection. The same holds
				// for images in the methods below.
				if (((Font)_list[i]).ResourceStatus != ResourceBase.ResourceState.RESIDENT)
				{
					fonts.Add(_list[i]);
				}
			}


			return (Font[]) fonts.ToArray(typeof( Font)); 
		}
			 

		public Image[] GetDownloadImages()
		{
			ArrayList images = new ArrayList();
			
			
			for (int i = 0; i < _list.Count; i++)
			{
				if (((Image)_list[i]).ResourceStatus != ResourceBase.ResourceState.RESIDENT)
				{
					images.Add(_list[i]);
				}
			}


			return (Image[]) images.ToArray(typeof( Image)); 
		}


		public Font[] GetResidentFonts()
		{
			ArrayList fonts = new ArrayList();
			
			
			for (int i = 0; i < _list.Count; i++)
			{
				if (((Font)_list[i]).ResourceStatus == ResourceBase.ResourceState.RESIDENT)
				{
					fonts.Add(_list[i]);
				}
			}


			return (Font[]) fonts.ToArray(typeof( Font)); 
		}


		public Image[] GetResidentImages()
		{
			ArrayList images = new ArrayList();
			
			
			for (int i = 0; i < _list.Count; i++)
			{
				if (((Image)_list[i]).ResourceStatus == ResourceBase.ResourceState.RESIDENT)
				{
					images.Add(_list[i]);
				}
			}


			return (Image[]) images.ToArray(typeof( Image)); 
		}


		#region Save and Restore

		/// <summary>
		/// Loads XML into the ResourceBase object.  This method will force events
		/// and clear all existing objects.
		/// </summary>
		/// <param name="xml">The XML to load into this object.</param>
		public void LoadXml(string xml)
		{
			LoadXml(xml, true);
		}


		/// <summary>
		/// Loads XML into the ResourceBase object.
		/// </summary>
		/// <param name="xml">The XML to load into this object.</param>
		/// <param name="objectRestore">True to force events and clear all
		/// existing objects.  False otherwise.</param>
		public void LoadXml(string xml, bool objectRestore)
		{

			try
			{
				BeginBatchUpdate();

				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// With no resolver, external entities and DTDs are not fetched while the XML is
				// parsed.
				doc.XmlResolver = null;
				doc.LoadXml(xml);

				System.Xml.XmlNode foundNode = doc.SelectSingleNode(@"//Resources");

				if (foundNode != null)
				{
					if (objectRestore)
					{
						// Clear runs inside the batch, so it does not raise its own event. With
						// objectRestore false, existing items stay in place and loaded items with
						// the same ID replace them.
						Clear();
					}

					foundNode = foundNode.FirstChild;


					while (foundNode != null)
					{
						if (foundNode.Name == "Resource")
						{
							try
							{
								//Extract stuff
								string className = foundNode.Attributes.GetNamedItem("ClassName").Value;
								string name = foundNode.Attributes.GetNamedItem("Name").Value;
								// Only the first character of ShortName is used; an empty value
								// throws and that Resource node is skipped.
								char shortName = foundNode.Attributes.GetNamedItem("ShortName").Value[0];
								string desc = foundNode.Attributes.GetNamedItem("Desc").Value;
								// State is stored as the enum's integer value, matching the writer
								// in GetXML.
								ResourceBase.ResourceState state = (ResourceBase.ResourceState) int.Parse(foundNode.Attributes.GetNamedItem("State").Value);
								string srcPath = foundNode.Attributes.GetNamedItem("SourceFullPath").Value;

								//Set up the constructor
								object[] constArgs = new object[5];
								constArgs[0] = name;
								constArgs[1] = shortName;
								constArgs[2] = desc;
								constArgs[3] = srcPath;
								constArgs[4] = state;

								string nameSpace = "Quabedor.ESCP.Core.Configuration.Resource." + className;
								// Type.GetType returns null for a class name it cannot find. The
								// resulting NullReferenceException is swallowed below, so the node
								// is silently dropped.
								nameSpace = Type.GetType(nameSpace).FullName;

								// Uses the public constructor taking (name, shortName, desc,
								// srcPath, state) in that order; the class name match ignores
								// case.
								ResourceBase res =(ResourceBase) System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(nameSpace, true,
									System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance,
									null,
									constArgs, null, null);

								if (res != null)
								{
									//This object exists already, remove it.
									if (ExistsByID(res.GetID()))
									{
										// Replacing by ID makes reloads overwrite earlier entries.
										// A short-name clash with a different ID still throws in
										// Add and skips this node.
										RemoveByID(res.GetID());
									}

									//Add the object
									Add(res);
								}
								
							}
							catch (Exception)
							{
							}

						}

						// Child nodes other than Resource elements, such as comments or
						// whitespace, are stepped over.
						foundNode = foundNode.NextSibling;
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				EndBatchUpdate();
			}

		}


		/// <summary>
		/// Generates new XML to save out the object.
		/// </summary>
		/// <returns>The object's XML</returns>
		public string GetXML()
		{
			System.IO.StringWriter strwrtr = new System.IO.StringWriter();
			
			System.Xml.XmlTextWriter xwrtr = 
				new System.Xml.XmlTextWriter(strwrtr);

			try
			{
				xwrtr.Formatting = System.Xml.Formatting.Indented;
				xwrtr.WriteStartDocument();
				xwrtr.WriteStartElement("Resources");
				
				foreach (ResourceBase res in this)
				{
					xwrtr.WriteStartElement("Resource");
					xwrtr.WriteAttributeString("ClassName", res.GetType().Name);
					xwrtr.WriteAttributeString("Name", res.Name);
					xwrtr.WriteAttributeString("ShortName", res.ShortName.ToString());
					xwrtr.WriteAttributeString("Desc", res.Description);
					xwrtr.WriteAttributeString("State", ((int)res.ResourceStatus).ToString());
					xwrtr.WriteAttributeString("SourceFullPath", res.SourcePath);
					xwrtr.WriteEndElement();
					
				}

				xwrtr.WriteEndElement();	//End <Resources>
				xwrtr.WriteEndDocument();
			}
			catch (Exception)
			{
			}
			finally
			{
				// Closing the StringWriter still leaves its buffer readable by ToString below.
				strwrtr.Close();
			}
			
			//The string writer always saves as utf-16, replace this with
			//utf-8.
			return strwrtr.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}



		#endregion

	}
}
