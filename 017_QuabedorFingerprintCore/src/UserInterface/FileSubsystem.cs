/*
 * Builds a browsable tree of the printer's file system from the device's resource collection and
 * lets the user add or remove files through context tools. The constructor walks the resources,
 * creating folder nodes on demand from their slash-separated paths and hanging file nodes under
 * them, then sorts every level so folders precede files and tools stay last. Folder and file nodes
 * hold a reference back to the subsystem and call its private add and remove methods, which edit
 * the shared resource collection and then call the device's Accept.
 */
using System;
using System.Collections;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using Quabedor.Shared.ImageConverter;
using File = Quabedor.Fingerprint.Core.Configuration.Resource.File;


namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class FileSubsystem : List
	{
		#region instance variables
		/// <summary>
		/// Icons for the root node; the changed-folder variant is chosen when any host-side file
		/// exists.
		/// </summary>
		Icons _icons;
		/// <summary>
		/// Maps a folder's virtual path, ending in a slash, to its tree node; the root path maps to
		/// this object so folder lookup stops there.
		/// </summary>
		Hashtable treeItems = null;
		/// <summary>
		/// The same collection object as the device's UserConfig.Resources; the add and remove
		/// methods use both references interchangeably.
		/// </summary>
		ResourceCol _resources = null;
		Device.FpDevice _device = null;
		#endregion

		#region constructor
		public FileSubsystem(IDevice device) : 
			base("fileSystem", "Files", "Printer file system")
		{
			_device = (Device.FpDevice)device;
			ItemHeaders = new ItemHeaders(new string[] { "Description" });
			AddValue("Name", Text);
			AddValue("Description", Description);
			// A single host-side file is enough to give the whole root the changed-folder icons.
			if (_device.UserConfig.Resources.CountHostFiles() > 0)
			{
				_icons = IconStore.FolderLocalIcons;
			}
			else
			{
				_icons = IconStore.FolderIcons;
			}

			_resources = ((Device.FpDevice)device).UserConfig.Resources;
			// The tree has to exist before sorting, because Sort reorders the child elements that
			// BuildTree adds.
			BuildTree(_resources);
			Sort();
		}

		#endregion constructor

		#region build tree
		void BuildTree(ResourceCol resources)
		{
			// Recreated on each build so only the root is registered at the start.
			treeItems = new Hashtable();
			treeItems.Add("/", this);

			// sort the resources that are not from the device first so
			// we can get the folders before the files
			resources.SortAddedResFirst();//added resources which is not on the device are first

			foreach(ResourceBase r in resources)
			{
				// Only resources under these four roots appear; anything else, and anything that
				// is neither a Folder nor a File, is skipped.
				if (r.Name.StartsWith("/c/") 
					|| r.Name.StartsWith("/tmp/")
					|| r.Name.StartsWith("/rom/")
					|| r.Name.StartsWith("/card1/")
					)
				{
					if (r is Folder)
					{
						// The first resource that reaches a folder fixes its icon through this
						// flag, which is why the processing order set above matters.
						EnsureFolder(r.Name, r.HaveHostSideInfo);
					}
					else if (r is File)
					{
						// The parent chain is created on demand, so a file appears even when its
						// folders are not listed as resources.
						List f = EnsureFolder(((File)r).ParentFolderName, r.HaveHostSideInfo);
						f.AddUiElement(new FileSSItem((File)r, this));
					}
				}
			}
		}

		/// <summary>
		/// Returns the node for a folder path, creating it and any missing ancestors. Example: for
		/// "/c/data/" the first pattern yields parent "/c/", which recurses; "/c/" has no match, so
		/// its parent becomes "/" and the root is returned; the second pattern then names the new
		/// nodes "c" and "data". Newly created ancestors get the same userDef flag as the requested
		/// folder.
		/// </summary>
		List EnsureFolder(string folderVirtPath, bool userDef)
		{
			List f = (List)treeItems[folderVirtPath];
			if (f == null)
			{
				// The greedy group keeps everything up to the last slash that still leaves at
				// least one character after it, which is the parent folder's path.
				Match m = Regex.Match(folderVirtPath, @"(/.*/).+");
				string parentPath = m.Groups[1].Value;
				if (parentPath == "")
				{
					parentPath = "/";
				}
				List p = EnsureFolder(parentPath, userDef);
				if (p != null)
				{
					// Takes the last segment between slashes as the display name.
					m = Regex.Match(folderVirtPath, @".*/(.+)/");
					string name = m.Groups[1].Value;
					f = new FolderSSItem(folderVirtPath, name, this, userDef);
					p.AddUiElement(f);
					// Registering the node lets later resources in the same folder reuse it
					// instead of creating a second node.
					treeItems.Add(folderVirtPath, f);
				}
			}

			return f;
		}
		#endregion

		#region icons
		public override Icons Icons
		{
			get { return _icons; }
		}
		#endregion

		#region GetId
		public override string GetId()
		{
			// The hash of the name as text, the same form the add methods use as a resource ID for
			// a path.
			return Name.GetHashCode().ToString();
		}
		#endregion
		#region sort
		/// <summary>
		/// Non-tool children are sorted and placed first, tools follow in their original order, and
		/// each folder child sorts its own children before this level is reset.
		/// </summary>
		public void Sort()
		{
			ArrayList sortSpace = new ArrayList();
			ArrayList toolSpace = new ArrayList();

			foreach(object o in GetUiElements())
			{
				if (o is Tool)
				{
					toolSpace.Add(o);
				}
				else
				{
					sortSpace.Add(o);
					if (o is FolderSSItem)
					{
						((FolderSSItem)o).Sort();
					}
				}
			}

			// The elements are folder and file nodes, not strings, so the order comes from their
			// own CompareTo.
			sortSpace.Sort(0, sortSpace.Count, new Sorter());
			sortSpace.AddRange(toolSpace);

			IUiElement[] items = (IUiElement[])sortSpace.ToArray(typeof(IUiElement));
			SetUiElements(items);
		
		}

		/// <summary>
		/// CaseInsensitiveComparer ignores case only for string pairs; for tree nodes it falls back
		/// to their IComparable implementation.
		/// </summary>
		public class Sorter : System.Collections.IComparer
		{
			#region IComparer Members

			public int Compare(object x, object y)
			{
				return (new CaseInsensitiveComparer()).Compare(x,y);
			}

			#endregion
		}
		#endregion

		#region add folder
		/// <summary>
		/// Shows the folder name dialog through the device; only OK creates a size-0 Folder at
		/// folderPath plus the entered name and accepts, and the dialog is disposed either way.
		/// </summary>
		private void AddFolder(string folderPath)
		{	
			FolderNameDlg folderNameDlg = new FolderNameDlg();
			ShowFormEventArgs e = new ShowFormEventArgs(folderNameDlg);
			_device.OnShowForm(this, e);
			if (e.Form.DialogResult == DialogResult.OK)
			{
				string folderName = folderNameDlg.FolderName;
				Folder f = new Folder(folderPath + folderName, 0, "Folder");
				_resources.Add(f);
				_device.Accept();
			}

			folderNameDlg.Dispose();
		}
		#endregion
		#region add font
		/// <summary>
		/// Adds a local font into folderPath. The target path is the folder path plus the chosen
		/// file's name, e.g. "/c/" and "D:\fonts\a.ttf" give "/c/a.ttf", and its hash string is the
		/// resource ID. An existing entry with that ID is pointed at the new local source and
		/// re-added as a FontFile; otherwise a new FontFile records the local file's size.
		/// </summary>
		private void AddFont(string folderPath)
		{	
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory="c:\\" ;
			openFileDialog.Filter = "ttf files (*.ttf)|*.ttf|All files (*.*)|*.*" ;
			// FilterIndex is one-based, so 2 preselects the all-files filter rather than the ttf
			// filter.
			openFileDialog.FilterIndex = 2 ;
			openFileDialog.RestoreDirectory = true ;

			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fullPath = String.Format("{0}{1}", folderPath, new FileInfo(openFileDialog.FileName).Name);

				if (_device.UserConfig.Resources.ExistsByID(fullPath.GetHashCode().ToString()))
				{
					ResourceBase r = _device.UserConfig.Resources.GetItem(fullPath.GetHashCode().ToString());
					if (r is File)
					{
						((File)r).SourceFullName = openFileDialog.FileName;
					}

					// The remove and the re-add are bracketed by BeginBatchUpdate and
					// EndBatchUpdate so the replacement is handled as one batch.
					_resources.BeginBatchUpdate();

					_device.UserConfig.Resources.RemoveByID(fullPath.GetHashCode().ToString());

					// Re-adding under the same path swaps the old entry for a FontFile constructed
					// from it.
					_device.UserConfig.Resources.Add(new FontFile((File)r));

					_resources.EndBatchUpdate();

				}
				else
				{
					// The size is the local file's length cast to int.
					FontFile f = 
						new FontFile(fullPath, (int) new FileInfo(openFileDialog.FileName).Length, "Font", openFileDialog.FileName);

					_resources.Add(f);
				}
			}

			// Runs whether or not a file was chosen.
			_device.Accept();
		}
		#endregion add font


		#region add image
		/// <summary>
		/// Same flow as AddFont, but the file comes from ImageFileLoader and is stored as an
		/// ImageFile; a non-empty name from OpenFile counts as a selection.
		/// </summary>
		private void AddImage(string folderPath)
		{	
			ImageFileLoader f = new ImageFileLoader();
			string fileName = f.OpenFile();
			if (fileName != "")
			{
				string fullPath = String.Format("{0}{1}", folderPath, new FileInfo(fileName).Name);

				if (_device.UserConfig.Resources.ExistsByID(fullPath.GetHashCode().ToString()))
				{
					ResourceBase r = _device.UserConfig.Resources.GetItem(fullPath.GetHashCode().ToString());
					if (r is File)
					{
						((File)r).SourceFullName = fileName;
					}

					_resources.BeginBatchUpdate();

					_device.UserConfig.Resources.RemoveByID(fullPath.GetHashCode().ToString());

					_device.UserConfig.Resources.Add(new ImageFile((File)r));

					_resources.EndBatchUpdate();
				}
				else
				{
					ImageFile i = 
						new ImageFile(fullPath, (int) new FileInfo(fileName).Length, "Image", fileName);

					_resources.Add(i);
				}
			}

			_device.Accept();
		}
		#endregion add image



		#region add file
		/// <summary>
		/// Same flow as AddFont for any file type, except that an existing entry is re-added as the
		/// same object rather than rewrapped, so it keeps its current type.
		/// </summary>
		private void AddFile(string folderPath)
		{	
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory="c:\\" ;
			openFileDialog.Filter = "prg files (*.prg)|*.prg|txt files (*.txt)|*.txt|All files (*.*)|*.*" ;
			// Index 3 preselects the all-files filter.
			openFileDialog.FilterIndex = 3 ;
			openFileDialog.RestoreDirectory = true ;

			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fullPath = String.Format("{0}{1}", folderPath, new FileInfo(openFileDialog.FileName).Name);

				if (_device.UserConfig.Resources.ExistsByID(fullPath.GetHashCode().ToString()))
				{
					ResourceBase r = _device.UserConfig.Resources.GetItem(fullPath.GetHashCode().ToString());
					if (r is File)
					{
						((File)r).SourceFullName = openFileDialog.FileName;
					}

					_resources.BeginBatchUpdate();

					_device.UserConfig.Resources.RemoveByID(fullPath.GetHashCode().ToString());

					_device.UserConfig.Resources.Add(r);

					_resources.EndBatchUpdate();
				}
				else
				{
					File f = 
						new File(fullPath, (int) new FileInfo(openFileDialog.FileName).Length, "File",openFileDialog.FileName);

					_resources.Add(f);
				}
			}

			_device.Accept();
		}
		#endregion add file

		#region remove file
		/// <summary>
		/// For a file with host-side info the local part is dropped: the source name is cleared,
		/// the entry is removed, and if the printer also holds the file a plain File constructed
		/// from it is added back. A file without host-side info is removed by ID.
		/// </summary>
		private void RemoveFile(File file)
		{	
			if (file.HaveHostSideInfo)
			{
				file.SourceFullName = "";
				_resources.BeginBatchUpdate();
				_device.UserConfig.Resources.RemoveByID(file.GetID());
				if (file.HavePrinterSideInfo)
				{
					_device.UserConfig.Resources.Add(new File(file));
				}
				_resources.EndBatchUpdate();
			}
			else
			{
				_resources.RemoveByID(file.GetID());				
			}

			_device.Accept();
		}
		#endregion remove file

		#region remove folder
		private void RemoveFolder(Folder folder)
		{	
			_device.Accept();
		}
		#endregion remove folder

		#region FolderSubsystemItem
		/// <summary>
		/// Represents file subsystem folder sub-item
		/// </summary>
		public class FolderSSItem : Quabedor.Shared.List, IComparable
		{
			Icons _icons;
			Folder _relatedItem;
			/// <summary>
			/// Back-reference that lets the context tools reach the enclosing subsystem's private
			/// add methods.
			/// </summary>
			FileSubsystem _subsystem;

			/// <summary>
			/// Builds a node from a Folder resource, showing its size and description and picking
			/// the icon from its host-side flag.
			/// </summary>
			public FolderSSItem(Folder folder, FileSubsystem subsystem) :
				base (folder.Name, folder.Text, folder.Description)
			{
				_subsystem = subsystem;
				ItemHeaders = new ItemHeaders(new string[] { "Size", "Description" });
				AddValue("Name", folder.Name);
				AddValue("Size", folder.Size.ToString("N0"));
				AddValue("Description", folder.Description);
				_relatedItem = folder;

				if (folder.HaveHostSideInfo)
				{
					_icons = IconStore.FolderLocalIcons;
				}
				else
				{
					_icons = IconStore.FolderIcons;
				}

				// Folders whose parent path starts with one of these prefixes get the three add
				// tools; a parent under /rom/ gets none.
				if (folder.ParentFolderName.StartsWith("/c") 
					|| folder.ParentFolderName.StartsWith("/tmp/")
					|| folder.ParentFolderName.StartsWith("/card1/")
					)
				{
					AddUiElement(new Tool("addFileToFolder", "Add file..", "Add new File to current Folder.", 
						new UiElementExecute(ContextMenu_AddFile)));
					AddUiElement(new Tool("AddFont", "Add font file..", "Add new Font File to current folder.", 
						new UiElementExecute(ContextMenu_AddFont)));
					AddUiElement(new Tool("AddImage", "Add image file..", "Add new Image File to current folder.", 
						new UiElementExecute(ContextMenu_AddImage)));
				}
			}

			/// <summary>
			/// Builds a node from a path alone, as EnsureFolder does: no related resource, a blank
			/// size column, and an icon that follows userDef.
			/// </summary>
			public FolderSSItem(string folderFullName, string folderName, FileSubsystem subsystem, 
				bool userDef) : base (folderFullName, folderName, "Folder")
			{
				_relatedItem = null;
				_subsystem = null;
				_subsystem = subsystem;
				ItemHeaders = new ItemHeaders(new string[] { "Size", "Description" });
				// Text is the short folder name; the full path given as the first base argument is
				// what the add tools pass on as Name.
				AddValue("Name", Text);
				AddValue("Size", "");
				AddValue("Description", Description );


				_relatedItem = null;
				if (userDef)
				{
					_icons = IconStore.FolderLocalIcons;
				}
				else
				{
					_icons = IconStore.FolderIcons;
				}

				// Here the full path itself is tested, with a trailing slash on every prefix, so
				// folders under /rom/ get no add tools.
				if (folderFullName.StartsWith("/c/") 
					|| folderFullName.StartsWith("/tmp/")
					|| folderFullName.StartsWith("/card1/")
					)
				{
					AddUiElement(new Tool("addFileToFolder", "Add file..", "Add new File to current Folder.", 
						new UiElementExecute(ContextMenu_AddFile)));
					AddUiElement(new Tool("AddFont", "Add font file..", "Add new Font File to current folder.", 
						new UiElementExecute(ContextMenu_AddFont)));
					AddUiElement(new Tool("AddImage", "Add image file..", "Add new Image File to current folder.", 
						new UiElementExecute(ContextMenu_AddImage)));
				}

				
			}

			#region icons
			/// <summary>
			/// The printer file system TreeNode icons
			/// </summary>		
			public override Icons Icons
			{
				get { return _icons; }
			}
			#endregion

			#region GetId
			public override string GetId()
			{
				return Name.GetHashCode().ToString();
			}
			#endregion
			#region sort
			/// <summary>
			/// Same ordering as the subsystem's Sort, applied to this folder's children.
			/// </summary>
			public void Sort()
			{
				ArrayList sortSpace = new ArrayList();
				ArrayList toolSpace = new ArrayList();

				foreach(object o in GetUiElements())
				{
					if (o is Tool)
					{
						toolSpace.Add(o);
					}
					else
					{
						sortSpace.Add(o);
						if (o is FolderSSItem)
						{
							((FolderSSItem)o).Sort();
						}
					}
				}

				sortSpace.Sort(0, sortSpace.Count, new Sorter());
				sortSpace.AddRange(toolSpace);

				IUiElement[] items = (IUiElement[])sortSpace.ToArray(typeof(IUiElement));
				SetUiElements(items);

			}
			#endregion
			#region context menu

			void ContextMenu_AddFile(object sender)
			{	
				// Name is this folder's full path, so the new file goes directly into it, e.g.
				// "/c/data/" plus "x.prg" gives "/c/data/x.prg".
				_subsystem.AddFile(Name);
			}


			/// <summary>
			/// Handles the context add font call
			/// </summary>
			/// <param name="sender">the object calling</param>
			void ContextMenu_AddFont(object sender)
			{	
				_subsystem.AddFont(Name);
			}

			/// <summary>
			/// Handles the context add image call
			/// </summary>
			/// <param name="sender">the object calling</param>
			void ContextMenu_AddImage(object sender)
			{	
				_subsystem.AddImage(Name);
			}

			/// <summary>
			/// Handles the context add folder call
			/// </summary>
			/// <param name="sender">the object calling</param>
			void ContextMenu_AddFolder(object sender)
			{	
				_subsystem.AddFolder(Name);
			}

			#endregion

			#region IComparable Members

			/// <summary>
			/// Orders by a prefixed key with leading dots stripped: folders get A, files B, and
			/// other elements the bare C. Example: folder "zz" keys as "Azz" and file ".ab" as
			/// "Bab", so the folder comes first despite its name. The keys are compared with the
			/// current culture's string comparison.
			/// </summary>
			public int CompareTo(object obj)
			{
				if (obj is IComparable)
				{
					string thisOrder = string.Format("A{0}", Text.TrimStart(new char[] {'.'}));
					IUiElement thatElem = (IUiElement)obj; 
					string thatOrder = null;
					if (thatElem is FolderSSItem)
					{
						thatOrder = string.Format("A{0}", thatElem.Text.TrimStart(new char[] {'.'}));
					}
					else if (thatElem is FileSSItem)
					{
						thatOrder = string.Format("B{0}", thatElem.Text.TrimStart(new char[] {'.'}));
					}
					else
					{
							// The bare key "C" sorts after every A or B key.
							thatOrder = string.Format("C");
					}
					return thisOrder.CompareTo(thatOrder);

				}
				else
				{
					// An object that is not IComparable counts as smaller, so this node sorts
					// after it.
					return 1;
				}
			}

			#endregion
		}
		#endregion

		#region FileSubsystemItem
		/// <summary>
		/// Represents file subsystem file sub-item
		/// </summary>
		public class FileSSItem : ListItem, IComparable
		{
			Icons _icons;
			File _relatedItem;
			FileSubsystem _subsystem;

			/// <summary>
			/// Create a new instance of the FileSubsystem File Item
			/// </summary>
			/// <param name="file">a Resorce File object</param>
			/// <param name="subsystem">the FileSubsystem object</param>
			public FileSSItem(File file, FileSubsystem subsystem) : 
				base (file.Name, file.Text, file.Description)
			{
				_subsystem = subsystem;

				ItemHeaders = new ItemHeaders(new string[] { "Size", "Description" });
				AddValue("Name", file.Name);
				AddValue("Size", file.Size.ToString("N0"));
				AddValue("Description", file.Description);

				_relatedItem = file;
				// Host-side info selects the changed-file icon and also enables the remove tool
				// below, so only locally added or changed files can be removed from the tree.
				if (file.HaveHostSideInfo)
				{
					_icons = IconStore.FileLocalIcons;
				}
				else
				{
					_icons = IconStore.FileIcons;
				}

				if (file.HaveHostSideInfo)
				{
					AddUiElement(new Tool("removeFile", "Remove File...", "Removes current File.", new UiElementExecute(ContextMenu_RemoveFile)));
				}
			}

			/// <summary>
			/// The printer file system TreeNode icons
			/// </summary>		
			public override Icons Icons
			{
				get { return _icons; }
			}


			#region GetId
			public override string GetId()
			{
				return Name.GetHashCode().ToString();
			}
			#endregion

			#region context menu
			/// <summary>
			/// Handles the context remove call
			/// </summary>
			/// <param name="sender">the object calling</param>
			void ContextMenu_RemoveFile(object sender)
			{	
				// Hands the File captured at construction to the subsystem's private RemoveFile.
				_subsystem.RemoveFile(_relatedItem);
			}

			#endregion context menu

			#region IComparable Members

			/// <summary>
			/// Mirror of the folder comparison with this node keyed as B, so files sort after
			/// folders and among themselves by name without leading dots; other elements keep their
			/// text after a C prefix.
			/// </summary>
			public int CompareTo(object obj)
			{
				if (obj is IComparable)
				{
					string thisOrder = string.Format("B{0}", Text.TrimStart(new char[] {'.'}));
					IUiElement thatElem = (IUiElement)obj; 
					string thatOrder = null;
					if (thatElem is FolderSSItem)
					{
						thatOrder = string.Format("A{0}", thatElem.Text.TrimStart(new char[] {'.'}));
					}
					else if (thatElem is FileSSItem)
					{
						thatOrder = string.Format("B{0}", thatElem.Text.TrimStart(new char[] {'.'}));
					}
					else
					{
						thatOrder = string.Format("C{0}", thatElem.Text.TrimStart(new char[] {'.'}));
					}
					return thisOrder.CompareTo(thatOrder);

				}
				else
				{
					return 1;
				}
			}

			#endregion
		}
		#endregion


	}
}
