using System;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.Shared;
using Quabedor.HCD.Core.Device;
using Quabedor.HCD.Core.Configuration.Resource;
using System.Windows.Forms;
using System.IO;
using File = Quabedor.HCD.Core.Configuration.Resource.File;
using AppCfg = Quabedor.Shared.AppCfg;


namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// Tree of printer memory folders and files built from the device resources, with add and
	/// remove actions on the items.
	/// </summary>
	public class FileSubsystem : List
	{
		private Icons _icons;
		private Hashtable treeItems;
		ResourceCol _resources;
		HcdDevice _device;

		/// <summary>
		/// Orders items through their IComparable implementation, so folders come before files; see
		/// CompareTo in the item classes.
		/// </summary>
		public class Sorter : IComparer
		{
			public int Compare(Object x, Object y)
			{
				return new CaseInsensitiveComparer().Compare(x, y);
			}
		}

		public FileSubsystem(IDevice device)
			: base("fileSystem", "Files", "Printer file system")
		{
			_device = (HcdDevice)device;

			this.ItemHeaders = new ItemHeaders(new string[] { AppCfg.Globals.GetString("APWizard_Grid_Description") });

			AddValue("Name", this.Text);
			AddValue("Description", this.Description);
			AddValue(AppCfg.Globals.GetString("APWizard_Grid_Description"), this.Description);

			//init file and folder icons
			if (_device.UserConfig.Resources.CountHostFiles() > 0)
				_icons = IconStore.FolderLocalIcons;
			else
				_icons = IconStore.FolderIcons;

			//create settings FileSubsystem tree
			_resources = ((HcdDevice)device).UserConfig.Resources;
			BuildTree(_resources);
			Sort();
		}

		/// <summary>
		/// True for paths like "/c/..." whose first segment is a single letter; "/1/x" matches the
		/// pattern but fails the letter check.
		/// </summary>
		private static bool IsAlphaFolder(string folder)
		{
			if(Regex.Match(folder, @"^/\w/").Success && Char.IsLetter(folder,1))
				return (true);
			return(false);
		}

		/// <summary>
		/// Perform the validation to check if the folder needs to be displayed
		/// </summary>
		/// <param name="folderName"></param>
		/// <returns></returns>
		private static bool ValidFolder(string folderName)
		{
			// Single letter drives are editable except for the excluded system prefixes; of the
			// other roots only /tmp/ and /card1/ are editable, so /rom/ is shown but gets no
			// tools.
			if(IsAlphaFolder(folderName))
			{
				//if folder is flash
				if((!folderName.ToUpper().StartsWith("/C/BOOT/")) &&
				   (!folderName.ToUpper().StartsWith("/C/ADMIN/")) &&
				   (!folderName.ToUpper().StartsWith("/C/ENABLER/AVA")))
					return(true);
			}
			else
			{
				if ((folderName.ToUpper().StartsWith("/TMP/")) || //primary memory folder for printer
					(folderName.ToUpper().StartsWith("/CARD1/"))) //memory card device
					return(true);
			}
			return(false);
		}

		private void BuildTree(ResourceCol resources)
		{
			treeItems = new Hashtable();
			// The root key "/" is what EnsureFolder falls back to, which ends its recursion.
			treeItems.Add("/", this); //add also root

			//modify sorting of recources- display added first
			resources.SortAddedResFirst();

			List folder;
			foreach (ResourceBase res in resources)
			{
				// These prefixes are case sensitive here, while ValidFolder compares in upper
				// case.
				if ((IsAlphaFolder(res.Name)) || //valid alphatic folder "/c/" etc - empty ones should now also be displayed
					(res.Name.StartsWith("/tmp/")) || //valid non alphatic folder /tmp/ - empty ones should now also be displayed
					(res.Name.StartsWith("/rom/")) || //valid non alphatic folder /rom/
					(res.Name.StartsWith("/card1/"))) //valid non alphatic folder /card1/
				{
					//create folders
					if (res is Folder)
						EnsureFolder(res.Name, res.HaveHostSideInfo);
					else if (res is File)
					{
						folder = EnsureFolder(((File)res).ParentFolderName, res.HaveHostSideInfo);
						folder.AddUiElement(new FileSSItem((File)res, this));
					}
				}
			}
		}

		private List EnsureFolder(string folderPath, bool userDef)
		{
			// A cached folder is returned unchanged; its userDef flag is never updated later.
			List folder = (List)treeItems[folderPath];

			//if not created, create itself and the parents
			if (folder == null)
			{
				//create parent folder if necessery
				string parentFolderPath = Regex.Match(folderPath, @"(/.*/).+").Groups[1].Value;
				if(parentFolderPath == "")
					parentFolderPath = "/";
				List parentFolder = EnsureFolder(parentFolderPath, userDef);
				//create folder
				if (parentFolder != null)
				{
					string folderName = Regex.Match(folderPath, @".*/(.+)/").Groups[1].Value;
					folder = new FolderSSItem(folderPath, folderName, this, userDef);
					parentFolder.AddUiElement((IUiElement)folder);
					treeItems.Add(folderPath, folder);
				}
			}
			//return folder
			return (folder);
		}


		//List members
		public override Icons Icons { get { return(_icons); } }
		public override string GetId() { return(this.Name.GetHashCode().ToString()); }

		/// <summary>
		/// Sorts all UiElements making folders at the top
		/// </summary>
		public void Sort()
		{
			//separate folders and Uielements with tools into seperate sets
			ArrayList elements = new ArrayList();
			ArrayList tools = new ArrayList();
			foreach (object item in this.GetUiElements())
			{
				//if item is tool, add it to the tool set
				if (item is Tool)
					tools.Add(item);
				else
				{
					elements.Add(item);
					//recursively sort underlying Ui elements
					if (item is FolderSSItem)
						((FolderSSItem)item).Sort();
				}
			}

			//sort elements
			elements.Sort(0, elements.Count, new Sorter());

			//merge elements and tools, tools at the end
			elements.AddRange(tools);

			//replace the elements with the new sorted ones
			IUiElement[] itemArray = (IUiElement[])elements.ToArray(typeof(IUiElement));
			this.SetUiElements(itemArray);
		}

		private void AddFont(string folderPath)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.InitialDirectory = @"c:\";
			openFileDialog1.Filter = @"ttf files (*.ttf)|*.ttf|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 2;
			openFileDialog1.RestoreDirectory = true;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// The resource ID is the hash of the folder path plus file name, matching GetId on
				// the tree items.
				string resName = string.Format("{0}{1}", folderPath, new FileInfo(openFileDialog1.FileName).Name);
				if (_device.UserConfig.Resources.ExistsByID(resName.GetHashCode().ToString()))
				{
					ResourceBase resource = _device.UserConfig.Resources.GetItem(resName.GetHashCode().ToString());
					if (resource is File)
						((File)resource).SourceFullName = openFileDialog1.FileName;
					// The batch brackets the remove and re-add so the existing entry is replaced
					// in a single update.
					_resources.BeginBatchUpdate();
					_device.UserConfig.Resources.RemoveByID(resName.GetHashCode().ToString());
					_device.UserConfig.Resources.Add(new FontFile((File)resource));
					_resources.EndBatchUpdate();
				}
				else
				{
					FontFile resource = new FontFile(resName, resName, (int)new FileInfo(openFileDialog1.FileName).Length,
						"Font", openFileDialog1.FileName);
					_resources.Add(resource);
				}
			}
			openFileDialog1.Dispose();
			// Accept runs even when the dialog is cancelled.
			_device.Accept();
		}

		private void AddImage(string folderPath)
		{
		}

		private void AddFile(string folderPath)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.InitialDirectory = @"c:\";
			openFileDialog1.Filter = @"prg files (*.prg)|*.prg|txt files (*.txt)|*.txt|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 3;
			openFileDialog1.RestoreDirectory = true;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// Zero length files are rejected with a message instead of being added.
				if ((int)new FileInfo(openFileDialog1.FileName).Length != 0)
				{

					string resName = string.Format("{0}{1}", folderPath, new FileInfo(openFileDialog1.FileName).Name);
					if (_device.UserConfig.Resources.ExistsByID(resName.GetHashCode().ToString()))
					{
						ResourceBase resource = _device.UserConfig.Resources.GetItem(resName.GetHashCode().ToString());
						if (resource is File)
							((File)resource).SourceFullName = openFileDialog1.FileName;
						_resources.BeginBatchUpdate();
						_device.UserConfig.Resources.RemoveByID(resName.GetHashCode().ToString());
						_device.UserConfig.Resources.Add(resource);
						_resources.EndBatchUpdate();
					}
					else
					{
						File resource = new File(resName, resName, (int)new FileInfo(openFileDialog1.FileName).Length,
							"File", openFileDialog1.FileName);
						_resources.Add(resource);
					}
				}
				else
				{
					//notify user about invalid file size - zero
					CustomMessageBox1.ShowBox(AppCfg.Globals.GetString("FileSubsystem_SelectedFileSize_Zero"),
								AppCfg.Globals.GetString("General_String_Error"),
								AppCfg.Globals.GetString("Dialog_Button_OK"));
				}
			}
			openFileDialog1.Dispose();

			_device.Accept();
		}

		/// <summary>
		/// Assumes the file may have both be a initial file as well as one added by the user.  Removes 
		/// whatever is associated with the file object. 
		/// </summary>
		/// <param name="file"></param>
		private void RemoveFile( File file )
		{
			file.SourceFullName = "";
			_resources.BeginBatchUpdate();
			_device.UserConfig.Resources.RemoveByID(file.GetID());
			// if there was a file saved in the registry (original file or a file the user added) that needs removal, 
			//add a new file with flag remove from printer
			if (file.HavePrinterSideInfo)
			{
				File file2 = new File(file);
				file2.RemoveFromPrinter = true;
				_device.UserConfig.Resources.Add(file2);
			}
			_resources.EndBatchUpdate();
			_device.Accept();
		}

		private void RemoveFolder( Folder folder )
		{
			_device.Accept();
		}


		public class FolderSSItem : List, IComparable
		{
			private Icons _icons;
			private Folder _relatedItem;
			private FileSubsystem _subsystem;

			public FolderSSItem(Folder folder, FileSubsystem subsystem)
				: base(folder.Name, folder.Text, folder.Location)
			{
				_subsystem = subsystem;
				this.ItemHeaders = new ItemHeaders(new string[] { "Size", "Description" });
				AddValue("Name", folder.Name);
				AddValue("Size", folder.Size.ToString("N0"));
				AddValue("Description", folder.Location);
				_relatedItem = folder;

				//set icon according to user defined
				if (folder.HaveHostSideInfo)
					_icons = IconStore.FolderLocalIcons;
				else
					_icons = IconStore.FolderIcons;

				// Tools depend on the parent folder here, unlike the other constructor, which
				// checks the folder's own path.
				if (FileSubsystem.ValidFolder(folder.ParentFolderName))
				{
					//add context menu
					base.AddUiElement(new Tool("addFileToFolder", "Add file..", "Add new File to current Folder.",
						new UiElementExecute(ContextMenu_AddFile)));
					base.AddUiElement(new Tool("AddFont", "Add font file..", "Add new Font File to current folder.",
						new UiElementExecute(ContextMenu_AddFont)));
					base.AddUiElement(new Tool("AddImage", "Add image file..", "Add new Image File to current folder.",
						new UiElementExecute(ContextMenu_AddImage)));
				}
			}

			/// <summary>
			/// Builds a folder node from a path alone, with no Folder resource behind it and an
			/// empty size.
			/// </summary>
			public FolderSSItem(string folderFullName, string folderName, FileSubsystem subsystem, bool userDef)
				: base(folderFullName, folderName, "Folder")
			{
				_subsystem = subsystem;
				this.ItemHeaders = new ItemHeaders(new string[] { "Size", "Description" });
				AddValue("Name", this.Text);
				AddValue("Size", "");
				AddValue("Description", this.Description);
				_relatedItem = null;

				//set icon according to user defined
				if (userDef)
					_icons = IconStore.FolderLocalIcons;
				else
					_icons = IconStore.FolderIcons;

				if (FileSubsystem.ValidFolder(folderFullName))
				{
					//add context menu
					base.AddUiElement(new Tool("addFileToFolder", "Add file..", "Add new File to current Folder.",
						new UiElementExecute(ContextMenu_AddFile)));
					base.AddUiElement(new Tool("AddFont", "Add font file..", "Add new Font File to current folder.",
						new UiElementExecute(ContextMenu_AddFont)));
					base.AddUiElement(new Tool("AddImage", "Add image file..", "Add new Image File to current folder.",
						new UiElementExecute(ContextMenu_AddImage)));
				}
			}


			//List members
			public override Icons Icons { get { return(_icons); } }
			public override string GetId() { return(this.Name.GetHashCode().ToString()); }

			/// <summary>
			/// Sorts all UiElements making folders at the top
			/// </summary>
			public void Sort()
			{
				//separate folders and Uielements with tools into seperate sets
				ArrayList elements = new ArrayList();
				ArrayList tools = new ArrayList();
				foreach (object item in this.GetUiElements())
				{
					//if item is tool, add it to the tool set
					if (item is Tool)
						tools.Add(item);
					else
					{
						elements.Add(item);
						//recursively sort underlying Ui elements
						if (item is FolderSSItem)
							((FolderSSItem)item).Sort();
					}
				}

				//sort elements
				elements.Sort(0, elements.Count, new Sorter());

				//merge elements and tools, tools at the end
				elements.AddRange(tools);

				//replace the elements with the new sorted ones
				IUiElement[] itemArray = (IUiElement[])elements.ToArray(typeof(IUiElement));
				this.SetUiElements(itemArray);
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

			/// <summary>
			/// The prefix letters order folders (A) before files (B) before anything else (C);
			/// leading dots are ignored, so ".x" sorts as "x".
			/// </summary>
			public int CompareTo(object obj)
			{
				if (obj is IComparable)
				{
					string thisStringToComp = string.Format("A{0}", this.Text.TrimStart('.'));
					IUiElement item = (IUiElement)obj;
					string otherStringToComp = null;
					if(item is FolderSSItem)
						otherStringToComp = string.Format("A{0}", item.Text.TrimStart('.'));
					else if (item is FileSSItem)
						otherStringToComp = string.Format("B{0}", item.Text.TrimStart('.'));
					else
						otherStringToComp = string.Format("C");

					return(thisStringToComp.CompareTo(otherStringToComp));
				}
				// Objects that are not IComparable sort after this one.
				return(1);
			}
		}

		/// <summary>
		/// Provides ItemList based object for inclusion in the Files folder of the File Subsystem
		/// </summary>
		public class FileSSItem : ListItem, IComparable
		{
			private Icons _icons;
			private File _relatedItem;
			private FileSubsystem _subsystem;

			public FileSSItem(File file, FileSubsystem subsystem)
				: base(file.Name, file.Text, file.Location)
			{
				_subsystem = subsystem;
				this.ItemHeaders = new ItemHeaders(new string[] { "Size", "Location" });
				AddValue("Name", file.Name);
				AddValue("Size", file.Size.ToString("N0"));
				AddValue("Location", file.Location);
				_relatedItem = file;

				//set icon according to user defined
				if (file.HaveHostSideInfo)
					_icons = IconStore.FileLocalIcons;
				else
					_icons = IconStore.FileIcons;

				// Files outside editable folders, such as those under /rom/, get no remove tool.
				if (FileSubsystem.ValidFolder(file.Name))
				{
					//add context menu
					base.AddUiElement(new Tool("removeFile", "Remove File...", "Removes current File.",
						new UiElementExecute(ContextMenu_RemoveFile)));
				}
			}


			//List members
			public override Icons Icons { get { return (_icons); } }
			public override string GetId() { return (this.Name.GetHashCode().ToString()); }
			private void ContextMenu_RemoveFile(object sender)
			{
				_subsystem.RemoveFile(_relatedItem);
			}
			public int CompareTo(object obj)
			{
				if (obj is IComparable)
				{
					string thisStringToComp = string.Format("B{0}", this.Text.TrimStart('.'));
					IUiElement item = (IUiElement)obj;
					string otherStringToComp = null;
					if (item is FolderSSItem)
						otherStringToComp = string.Format("A{0}", item.Text.TrimStart('.'));
					else if (item is FileSSItem)
						otherStringToComp = string.Format("B{0}", item.Text.TrimStart('.'));
					else
						otherStringToComp = string.Format("C{0}", item.Text.TrimStart('.'));

					return (thisStringToComp.CompareTo(otherStringToComp));
				}
				return (1);
			}
		}

	}
}
