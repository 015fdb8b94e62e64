using System;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using Quabedor.Shared;
using Quabedor.Shared.ImageConverter;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Summary description for FileSubsystem.
	/// </summary>
	public class FileSubsystem : List
	{
		Icons _icons;
		Hashtable treeItems;

		ResourceCol _resources;
		FpDevice _device;


		/// <summary>
		/// constructor for File System subsystem
		/// </summary>
		/// <param name="device"></param>
		public FileSubsystem(IDevice device) : base("fileSystem", "Files", "Printer file system")
		{
			_device = (FpDevice)device;


			ItemHeaders = new ItemHeaders(new string[]{"Description"});
			AddValue("Name", Text);
			AddValue("Description",Description);

			// The folder-with-host-files icon is chosen once here; the count is not rechecked
			// later.
			if (_device.UserConfig.Resources.CountHostFiles() > 0)
				_icons=IconStore.FolderLocalIcons;
			else
				_icons= IconStore.FolderIcons;

			_resources = ((FpDevice)device).UserConfig.Resources;

			// The tree must be built before Sort, which reorders the children it creates.
			BuildTree(_resources);
			Sort();
		}


		private static bool IsAlphaFolder(string folder)
		{
			// Matches a one-character top folder such as "/c/"; \w also admits digits and
			// underscore, so Char.IsLetter narrows it to letters.
			Regex re = new Regex(@"^/\w/");
			Match ma = re.Match(folder);
			if (ma.Success && Char.IsLetter(folder, 1))
				return true;

			return false;
		}

		private static bool ValidFolder(string folderName)
		{
			if (IsAlphaFolder(folderName))
			{
				// Under a letter drive, boot, admin and the enabler "AVA" prefix are not writable;
				// the test is case-insensitive.
				if (folderName.ToUpper().StartsWith("/C/BOOT/") ||
							folderName.ToUpper().StartsWith("/C/ADMIN/") ||
							folderName.ToUpper().StartsWith("/C/ENABLER/AVA"))
					return false;
				else
					return true;
			}
			else if (folderName.ToUpper().StartsWith("/TMP/") || folderName.ToUpper().StartsWith("/CARD1/"))
				return true;

			return false;
		}

		/// <summary>
		/// populate the folder tree
		/// </summary>
		/// <param name="resources"></param>
		void BuildTree(ResourceCol resources)
		{
			treeItems = new Hashtable();
			// The root "/" maps to this subsystem, so EnsureFolder's recursion always ends here.
			treeItems.Add("/",this);
			List folder;
			// Added resources are sorted first, so when a folder is first created its host-side
			// flag, and thus its icon, comes from them.
			resources.SortAddedResFirst();

			foreach(ResourceBase resource in resources)
			{
				// Unlike ValidFolder, these prefixes are case-sensitive and include /rom/;
				// resources under any other root are skipped.
				if (IsAlphaFolder(resource.Name) || 
					resource.Name.StartsWith("/tmp/") || 
					resource.Name.StartsWith("/rom/") ||
					resource.Name.StartsWith("/card1/"))
				{
					if (resource is Folder)
					{
						EnsureFolder(resource.Name,resource.HaveHostSideInfo);
					}
					else if (resource is File)
					{
						// A file's parent folders are created on demand, so files can appear
						// without an explicit Folder resource.
						folder = EnsureFolder(((File)resource).ParentFolderName,resource.HaveHostSideInfo);
						folder.AddUiElement(new FileSSItem((File)resource, this));
					}
				}
			}
		}

		List EnsureFolder(string folderPath, bool userDef)
		{
			List folder = (List)treeItems[folderPath];
			if (folder == null)
			{
				string parentFolder;
				// Takes everything up to the last slash before a trailing segment, e.g. "/c/a/b/"
				// gives "/c/a/" and "/c/" gives "", which becomes "/".
				parentFolder = Regex.Match(folderPath,@"(/.*/).+").Groups[1].Value;
				if (parentFolder == "")
					parentFolder = "/";
				List parentItem = EnsureFolder(parentFolder, userDef);

				if (parentItem != null)
				{
					// Takes the last segment between slashes, e.g. "/c/a/b/" gives "b"; folder
					// paths are expected to end in "/".
					string folderName = Regex.Match(folderPath,@".*/(.+)/").Groups[1].Value;
					folder = new FolderSSItem(folderPath,folderName , this, userDef);
					parentItem.AddUiElement(folder);
					// Registered only after linking into the parent, so each path is created once
					// and reused later.
					treeItems.Add(folderPath,folder);
				}
			}
			return folder;
		}	
	
		
		/// <summary>
		/// returns the list of icons
		/// </summary>
		public override Icons Icons
		{
			get { return _icons; }
		}

		/// <summary>
		/// returns the id
		/// </summary>
		/// <returns></returns>
		public override string GetId()
		{
			// The id is the string form of the name's hash; AddFont and the other add methods look
			// resources up by this same scheme.
			return Name.GetHashCode().ToString();
		}

		public void Sort()
		{
			// Sort the list with IComparable
			ArrayList itemColl = new ArrayList();
			ArrayList toolsColl = new ArrayList();
			
			// Create a shadow-list so that the items can be sorted with a comparer.
			// Also copy all toolitems to another list, so that they aren't sorted.
			foreach (IUiElement item in GetUiElements())
			{
				// Tools are held apart from sorting and appended after the sorted items, so
				// context actions stay last.
				if (item is Tool)
					toolsColl.Add(item);
				else
				{
					itemColl.Add(item);
					// Sorting recurses into each subfolder, so one call orders the whole tree.
					if (item is FolderSSItem)
						((FolderSSItem)item).Sort();
				}
			}

			// Sort the items
			itemColl.Sort(0,itemColl.Count,new Sorter());

			// Add the Toolitems at the end of the list
			itemColl.AddRange(toolsColl);

			// Transfer the listitems to the original list
			IUiElement[] elements = (IUiElement[])itemColl.ToArray(typeof(IUiElement));
			SetUiElements(elements);
		}

		/// <summary>
		/// implements the IComparer interface
		/// </summary>
		public class Sorter : IComparer 
		{
			/// <summary>
			/// Compares two IComparable objects
			/// </summary>
			public int Compare(object x, object y) 
			{
				// Delegates to the items' own CompareTo through CaseInsensitiveComparer, which
				// uses IComparable on non-string objects.
				return new CaseInsensitiveComparer().Compare(x,y);
			}
		}

		#region FolderSSItem

		public class FolderSSItem : List, IComparable
		{
			Icons _icons;

			Folder _relatedItem;

			FileSubsystem _subsystem;

			public FolderSSItem(Folder folder, FileSubsystem subsystem) : base(folder.Name, folder.Text, folder.Description)
			{ 
				_subsystem = subsystem;

				ItemHeaders = new ItemHeaders(new string[]  {"Size", "Description"});
				AddValue("Name", folder.Name);
				AddValue("Size", folder.Size.ToString("N0"));
				AddValue("Description", folder.Description);

				_relatedItem = folder;
				if (folder.HaveHostSideInfo)
					this._icons=IconStore.FolderLocalIcons;
				else
					this._icons = IconStore.FolderIcons;

				// Tools are gated on the parent folder's name, unlike the other constructor, which
				// checks the folder's own path.
				if (FileSubsystem.ValidFolder(folder.ParentFolderName))
				{
					AddUiElement(new Tool("addFileToFolder", "Add file..", "Add new File to current Folder.", new UiElementExecute(ContextMenu_AddFile)));
					AddUiElement(new Tool("AddFont", "Add font file..", "Add new Font File to current folder.", new UiElementExecute(ContextMenu_AddFont)));
					AddUiElement(new Tool("AddImage", "Add image file..", "Add new Image File to current folder.", new UiElementExecute(ContextMenu_AddImage)));
				}
			}


			/// <summary>
			/// user defines folders
			/// </summary>
			/// <param name="folderFullName"></param>
			/// <param name="folderName"></param>
			/// <param name="subsystem"></param>
			/// <param name="userDef"></param>
			public FolderSSItem(string folderFullName, string folderName, FileSubsystem subsystem, bool userDef) : base(folderFullName, folderName, "Folder")
			{ 
				_subsystem = subsystem;

				ItemHeaders = new ItemHeaders(new string[]  {"Size", "Description"});
				AddValue("Name", Text);
				AddValue("Size", "");
				AddValue("Description", Description);

				// Folders built from a path have no backing Folder resource, so their size is
				// shown blank.
				_relatedItem = null;
				if (userDef)
					this._icons=IconStore.FolderLocalIcons;
				else
					this._icons = IconStore.FolderIcons;

				if (FileSubsystem.ValidFolder(folderFullName))
				{
					AddUiElement(new Tool("addFileToFolder", "Add file..", "Add new File to current Folder.", new UiElementExecute(ContextMenu_AddFile)));
					AddUiElement(new Tool("AddFont", "Add font file..", "Add new Font File to current folder.", new UiElementExecute(ContextMenu_AddFont)));
					AddUiElement(new Tool("AddImage", "Add image file..", "Add new Image File to current folder.", new UiElementExecute(ContextMenu_AddImage)));
				}
			}


			/// <summary>
			/// gets the icons of the folder
			/// </summary>
			public override Icons Icons
			{
				get { return _icons; }
			}

			// gets the id
			public override string GetId()
			{
				return Name.GetHashCode().ToString();
			}

			/// <summary>
			/// sorts the list
			/// </summary>
			public void Sort()
			{
				// Sort the list with IComparable
				ArrayList itemColl = new ArrayList();
				ArrayList toolsColl = new ArrayList();
			
				// Create a shadow-list so that the items can be sorted with a comparer.
				// Also copy all toolitems to another list, so that they aren't sorted.
				foreach (IUiElement item in GetUiElements())
				{
					if (item is Tool)
						toolsColl.Add(item);
					else
					{
						itemColl.Add(item);
						if (item is FolderSSItem)
							((FolderSSItem)item).Sort();
					}
				}

				// Sort the items
				itemColl.Sort(0,itemColl.Count,new Sorter());

				// Add the Toolitems at the end of the list
				itemColl.AddRange(toolsColl);

				// Transfer the listitems to the original list
				IUiElement[] elements = (IUiElement[])itemColl.ToArray(typeof(IUiElement));
				SetUiElements(elements);
			}

			private void ContextMenu_AddFile(object sender)
			{
				_subsystem.AddFile(this.Name);
			}

			private void ContextMenu_AddFont(object sender)
			{
				_subsystem.AddFont(this.Name);
			}

			private void ContextMenu_AddImage(object sender)
			{
				_subsystem.AddImage(this.Name);
			}

			private void ContextMenu_AddFolder(object sender)
			{
				_subsystem.AddFolder(this.Name);
			}

			/// <summary>
			/// Itemsorter.  Sorts Foldername A-Z and then Filenames A-Z.
			/// </summary>
			public int CompareTo(object obj)
			{
				if (obj is IComparable)
				{
					// Prefix "A" for folders and "B" for files puts folders before files; leading
					// dots are trimmed so hidden names sort by their text, e.g. ".cfg" sorts as
					// "Acfg".
					string thisText = String.Format("A{0}",this.Text.TrimStart('.'));
					IUiElement element = (IUiElement)obj;
					string objText;

					if (element is FolderSSItem)
						objText = String.Format("A{0}",element.Text.TrimStart('.'));
					else if (element is FileSSItem)
						objText = String.Format("B{0}",element.Text.TrimStart('.'));
					else
						objText = String.Format("C");

					return thisText.CompareTo(objText);
				}
				// Non-comparable objects make this item sort after them.
				return 1;
			}
		}
		#endregion
		
		#region FileSSItem

		public class FileSSItem : ListItem, IComparable
		{
			Icons _icons;

			Quabedor.Fingerprint.Core.Configuration.Resource.File _relatedItem;

			FileSubsystem _subsystem;

			public FileSSItem(Quabedor.Fingerprint.Core.Configuration.Resource.File file, FileSubsystem subsystem) : base(file.Name, file.Text, file.Description)
			{ 
				_subsystem = subsystem;

				ItemHeaders = new ItemHeaders(new string[]  {"Size", "Description"});
				AddValue("Name", file.Name);
				AddValue("Size", file.Size.ToString("N0"));
				AddValue("Description", file.Description);

				_relatedItem = file;
				if (file.HaveHostSideInfo)
					this._icons=IconStore.FileLocalIcons;
				else
					this._icons = IconStore.FileIcons;

				// A file can be removed only if its full name lies in a writable folder per
				// ValidFolder.
				if (FileSubsystem.ValidFolder(file.Name))
					AddUiElement(new Tool("removeFile", "Remove File...", "Removes current File.", new UiElementExecute(ContextMenu_RemoveFile)));
			}

			public override Icons Icons
			{
				get { return _icons; }
			}

			public override string GetId()
			{
				return Name.GetHashCode().ToString();
			}

			private void ContextMenu_RemoveFile(object sender)
			{
				_subsystem.RemoveFile(_relatedItem);
			}

			/// <summary>
			/// Itemsorter.  Sorts Foldername A-Z and then Filenames A-Z.
			/// </summary>
			public int CompareTo(object obj)
			{
				if (obj is IComparable)
				{
					// Files carry prefix "B" so they sort after any folder ("A").
					string thisText = String.Format("B{0}",this.Text.TrimStart('.')); 
					IUiElement element = (IUiElement)obj;
					string objText;

					if (element is FolderSSItem)
						objText = String.Format("A{0}",element.Text.TrimStart('.'));
					else if (element is FileSSItem)
						objText = String.Format("B{0}",element.Text.TrimStart('.'));
					else
						objText = String.Format("C{0}",element.Text.TrimStart('.'));

					return thisText.CompareTo(objText);
				}
				return 1;
			}

		}
		#endregion

		private void AddFolder(string folderPath)
		{
			FolderNameDlg dlg = new FolderNameDlg();
			ShowFormEventArgs args = new ShowFormEventArgs(dlg);
			_device.OnShowForm(this, args);
			if (args.Form.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				string folderName=dlg.FolderName;
				// folderPath ends in "/", so the name is appended directly; the new folder starts
				// with size 0.
				Folder folder = new Folder(folderPath + folderName,0,"Folder");
				_resources.Add(folder);
				// tell the parent we changed a folder this will update our list of folders
				_device.Accept();
			}
			dlg.Dispose();
		}

		/// <summary>
		/// this will add a font file into the folder
		/// </summary>
		/// <param name="folderPath"></param>
		private void AddFont(string folderPath)
		{
			System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
			fd.InitialDirectory = "c:\\";
			fd.Filter = "ttf files (*.ttf)|*.ttf|All files (*.*)|*.*";
			// Index 2 preselects "All files", since the filter index is 1-based.
			fd.FilterIndex = 2 ;
			fd.RestoreDirectory = true ;

			if(fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string file=String.Format("{0}{1}",folderPath,(new System.IO.FileInfo(fd.FileName)).Name);
				// Looks up the target path by the same hash-string id that GetId uses; a match
				// means the file is being replaced.
				if (_device.UserConfig.Resources.ExistsByID(file.GetHashCode().ToString()))
				{
					ResourceBase curRes=_device.UserConfig.Resources.GetItem(file.GetHashCode().ToString());
					if (curRes is Quabedor.Fingerprint.Core.Configuration.Resource.File)
						((Quabedor.Fingerprint.Core.Configuration.Resource.File)curRes).SourceFullName = fd.FileName;
					// The remove and re-add are batched so listeners see one change, not a gap
					// where the resource is missing.
					_resources.BeginBatchUpdate();
					_device.UserConfig.Resources.RemoveByID(file.GetHashCode().ToString());
					// The existing resource is re-added wrapped as a FontFile, keeping its data
					// but with the new source path.
					_device.UserConfig.Resources.Add(new FontFile((Quabedor.Fingerprint.Core.Configuration.Resource.File)curRes));
					_resources.EndBatchUpdate();
				}
				else
				{
					// The length is cast to int, so files of 2 GB or more would overflow.
					FontFile fileResource = new FontFile(file,(int)(new System.IO.FileInfo(fd.FileName)).Length,"Font",fd.FileName);
					_resources.Add(fileResource);
				}
			}
			fd.Dispose();

			// tell the parent we changed a folder this will update our list of files
			_device.Accept();
		}

		/// <summary>
		/// this will add an Image file into the folder
		/// </summary><param name="folderPath"></param>
		private void AddImage(string folderPath)
		{
			ImageFileLoader loader = new ImageFileLoader();
			string fileName = loader.OpenFile();
			// An empty string from the loader means the user picked no image.
			if (fileName != "")
			{
				string file=String.Format("{0}{1}",folderPath,(new System.IO.FileInfo(fileName)).Name);
				if (_device.UserConfig.Resources.ExistsByID(file.GetHashCode().ToString()))
				{
					ResourceBase curRes=_device.UserConfig.Resources.GetItem(file.GetHashCode().ToString());
					if (curRes is Quabedor.Fingerprint.Core.Configuration.Resource.File)
						((Quabedor.Fingerprint.Core.Configuration.Resource.File)curRes).SourceFullName = fileName;
					_resources.BeginBatchUpdate();
					_device.UserConfig.Resources.RemoveByID(file.GetHashCode().ToString());
					_device.UserConfig.Resources.Add(new ImageFile((Quabedor.Fingerprint.Core.Configuration.Resource.File)curRes));
					_resources.EndBatchUpdate();
				}
				else
				{
					ImageFile fileResource = new ImageFile(file,(int)(new System.IO.FileInfo(fileName)).Length,"Image",fileName);
					_resources.Add(fileResource);
				}
			}
			// tell the parent we changed a folder this will update our list of files
			_device.Accept();
		}

		/// <summary>
		/// this will add a file into the folder
		/// </summary>
		/// <param name="folderPath"></param>
		private void AddFile(string folderPath)
		{
			System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
			fd.InitialDirectory = "c:\\";
			fd.Filter = "prg files (*.prg)|*.prg|txt files (*.txt)|*.txt|All files (*.*)|*.*";
			// Index 3 preselects "All files".
			fd.FilterIndex = 3 ;
			fd.RestoreDirectory = true ;

			if(fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				int fileSize=(int)new System.IO.FileInfo(fd.FileName).Length;
				// Zero-byte files are refused with a message and not added.
				if (fileSize != 0)
				{
					string file=String.Format("{0}{1}",folderPath,(new System.IO.FileInfo(fd.FileName)).Name);
					if (_device.UserConfig.Resources.ExistsByID(file.GetHashCode().ToString()))
					{
						ResourceBase curRes=_device.UserConfig.Resources.GetItem(file.GetHashCode().ToString());
						if (curRes is Quabedor.Fingerprint.Core.Configuration.Resource.File)
							((Quabedor.Fingerprint.Core.Configuration.Resource.File)curRes).SourceFullName = fd.FileName;
						_resources.BeginBatchUpdate();
						_device.UserConfig.Resources.RemoveByID(file.GetHashCode().ToString());
						_device.UserConfig.Resources.Add(curRes);
						_resources.EndBatchUpdate();
					}
					else
					{
						Quabedor.Fingerprint.Core.Configuration.Resource.File fileResource = new Quabedor.Fingerprint.Core.Configuration.Resource.File(file,(int)(new System.IO.FileInfo(fd.FileName)).Length,"File",fd.FileName);
						_resources.Add(fileResource);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("The size of selected file is 0, please check the file and select again."); 
				}

				
				
			}

			fd.Dispose();

			// tell the parent we changed a folder this will update our list of files
			_device.Accept();
		}

		/// <summary>
		/// this will remove a file from the folder
		/// </summary>
		/// <param name="file"></param>
		private void RemoveFile(Quabedor.Fingerprint.Core.Configuration.Resource.File file)
		{
			// The source path is cleared so the file is no longer uploaded from the host.
			file.SourceFullName="";
			_resources.BeginBatchUpdate();
			_device.UserConfig.Resources.RemoveByID(file.GetID());
			// A file already on the printer is re-added as a copy flagged RemoveFromPrinter, so
			// the deletion reaches the device; host-only files are just dropped.
			if (file.HavePrinterSideInfo)
			{
				Quabedor.Fingerprint.Core.Configuration.Resource.File removeFile = new Quabedor.Fingerprint.Core.Configuration.Resource.File(file);
				removeFile.RemoveFromPrinter=true;
				_device.UserConfig.Resources.Add(removeFile);
			}
			_resources.EndBatchUpdate();
			// tell the parent we changed a folder this will update our list of files
			_device.Accept();
		}

		/// <summary>
		/// only tells the parent to update; the folder is not removed
		/// </summary>
		/// <param name="folder"></param>
		private void RemoveFolder(Folder folder)
		{
			_device.Accept();
		}
	}
}
