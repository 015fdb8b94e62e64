/*
 * Builds a list node of images from the device's resource collection and offers commands to add
 * host image files, print or delete all printer images, and remove single images. The constructor
 * fills the list once from UserConfig.Resources through BuildList, creating one ImageSSItem per
 * shown image. Each item keeps a back reference so that its remove command reaches RemoveImage
 * here. Edits go into that same resource collection and are followed by the device's Accept call,
 * with multi-step edits placed between BeginBatchUpdate and EndBatchUpdate.
 */
using System.Windows.Forms;
using System.IO;
using Quabedor.Shared;
using Quabedor.PrireVex.Core.Configuration.Resource;
using Quabedor.PrireVex.Core.Device;


namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Lists the images held by the printer and the host.
	/// </summary>
	public class ImageSubsystem : List
	{
		private Quabedor.Shared.Icons _icons;
		private ResourceCol _resources;
		private DALDEBEXDevice _device;

		public ImageSubsystem(IDevice device) 
			: base("images", "Images", "Printer images")
		{
			// The cast means this subsystem only works with DALDEBEXDevice; any other IDevice throws
			// InvalidCastException here.
			_device = (DALDEBEXDevice)device;

			// The single Location column of each child is filled by that child from its own
			// Description.
			base.ItemHeaders = new ItemHeaders(new string [] {"Location"});
			base.AddValue("Name", base.Text);
			base.AddValue("Location", "Printer images");

			_icons = IconStore.ImagesIcons;
			// _resources is the device's UserConfig.Resources as read here, and later code uses
			// both names for that collection.
			this._resources= ((DALDEBEXDevice)device).UserConfig.Resources;

			BuildList(_resources);
			Sort();

			// context menu items
			AddUiElement(new Quabedor.Fingerprint.Core.Tool("AddImage", "Add image...","Add new image.", 
				new UiElementExecute(ContextMenu_AddImage)));
			
			// Don't add this if we're disconnected
			if(_device.ConnectionInfo.CommType != CommType.Disconnected)
			{
				// Printing and deleting all images act on the printer itself, so these two tools
				// exist only when the connection is not Disconnected, while adding an image is
				// offered in either state.
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("PrintImages","Print images","Print images in printer.", 
					new UiElementExecute(ContextMenu_PrintImages)));
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("RemoveAllImages","Remove all images","Remove all images in printer.", 
					new UiElementExecute(ContextMenu_RemoveAllImages)));
			}
		}

		private void BuildList(ResourceCol resources)
		{
			foreach(ResourceBase 
				resource in resources)
			{
				// Normal images
				if(resource is Quabedor.PrireVex.Core.Configuration.Resource.Image)
				{
					// Images flagged RemoveFromPrinter are the name-only markers left by
					// RemoveImage, so they get no list entry.
					if(!resource.RemoveFromPrinter)	// if not an indicator for image to remove
					{
						ImageSSItem image = new ImageSSItem((Configuration.Resource.Image)resource, this);
						AddUiElement(image);
					}
				}
				// images from host
				else if (resource is ImageFile)
				{
					// A host file is shown through a new Image with its name, size 0 and "Host",
					// so both kinds of resource share one item type.
					Configuration.Resource.Image imageFile = new Configuration.Resource.Image(resource.Name, 0, "Host");
					ImageSSItem image = new ImageSSItem(imageFile, this);
					AddUiElement(image);
				}
			}
		}

		private void Sort()
		{
		}

		public override Quabedor.Shared.Icons Icons
		{
			get {return _icons;}
		}

		public void ContextMenu_AddImage(object sender)
		{
			AddImage(base.Name);
		}

		public void ContextMenu_PrintImages(object sender)
		{
			PrintImages();
		}

		public void ContextMenu_RemoveAllImages(object sender)
		{
			RemoveAllImages();
		}

		#region Commands
		private void PrintImages()
		{
			_device.GetPrinterObj().PrintImages();			
		}

		private void RemoveAllImages()
		{
			// Nothing happens unless the user presses OK, and the printer-side delete runs before
			// the local collection is emptied.
			if(MessageBox.Show("All images in the printer will be deleted.\r\n\r\nDo you want to continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				_device.GetPrinterObj().RemoveAllImages();

				// The bulk removal is grouped in one batch update, and Accept then commits the
				// emptied image set.
				_resources.BeginBatchUpdate();
				_device.UserConfig.Resources.RemoveAllImages();
				_resources.EndBatchUpdate();
				_device.Accept();
			}			
		}
		#endregion

		#region Indirect access from ImageSSItem handled here

		private void AddImage(string folderPath)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory="c:\\" ;
			openFileDialog.Filter = "pcx files (*.pcx)|*.pcx|All files (*.*)|*.*" ;
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true ;

			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string file = new FileInfo(openFileDialog.FileName).Name;

				// The resource ID is the string form of the file name's hash code. For example,
				// choosing C:\pics\logo.pcx looks up the hash of "logo.pcx" only, so the folder
				// plays no part.
				if(_device.UserConfig.Resources.ExistsByID(file.GetHashCode().ToString()))  // same ID exists
				{
					ResourceBase resource = _device.UserConfig.Resources.GetItem(file.GetHashCode().ToString());
					// An existing Image or ImageFile under that ID stops the add: the dialog is
					// disposed and the method returns before Accept.
					if(resource is Quabedor.PrireVex.Core.Configuration.Resource.Image ||resource is ImageFile) // if same image
					{
						MessageBox.Show("Same image name already exists.", "Add Image Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						openFileDialog.Dispose();
						return;
					}
					else // if different type we just change to image
					{
			
						// A resource of another type under the same ID does not block the add, and
						// a new ImageFile is still added.
						ImageFile imageFile = new ImageFile(file, (int)new FileInfo(openFileDialog.FileName).Length, "Host", openFileDialog.FileName);
						_resources.Add(imageFile);
					}
				}
				else
				{
					ImageFile imageFile = new ImageFile(file, (int)new FileInfo(openFileDialog.FileName).Length, "Host", openFileDialog.FileName);
					_resources.Add(imageFile);
				}
			}
			// This point is also reached when the dialog is cancelled, so Accept runs whether or
			// not a file was chosen.
			openFileDialog.Dispose();
			_device.Accept();
		}

		private void RemoveImage(Quabedor.PrireVex.Core.Configuration.Resource.Image image)
		{	
			// The removal by ID and the optional marker added afterwards fall inside one batch,
			// and Accept follows both.
			_resources.BeginBatchUpdate();
			_device.UserConfig.Resources.RemoveByID(image.GetID());

			if(image.HavePrinterSideInfo) // if image on printer, then flag it for deletion
			{
				// add indicator in order to only send name of image when it must be deleted
				Quabedor.PrireVex.Core.Configuration.Resource.Image imageForRemove= new Quabedor.PrireVex.Core.Configuration.Resource.Image(image.Name, 0 , "Printer");	
				imageForRemove.RemoveFromPrinter=true; 
				_device.UserConfig.Resources.Add(imageForRemove);
			}
			_resources.EndBatchUpdate();
			_device.Accept();
		}
		#endregion
		/// <summary>
		/// A list entry for one image, whose remove command forwards to the owning subsystem's
		/// private RemoveImage, which a nested class may call.
		/// </summary>
		public class ImageSSItem : ListItem
		{
			private Quabedor.Shared.Icons _icons;
			private Quabedor.PrireVex.Core.Configuration.Resource.Image _relatedItem;
			private ImageSubsystem _subsystem;
			public ImageSSItem(Quabedor.PrireVex.Core.Configuration.Resource.Image image, 
				ImageSubsystem subsystem) : base(image.Name, image.Text, image.Description)
			{
				_subsystem = subsystem;
				_relatedItem = image;

				base.ItemHeaders = new ItemHeaders(new string [] {"Location"});
				base.AddValue("Location", base.Description);

				_icons = IconStore.ImageIcons;
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("RemoveImage","Remove image","Remove current Image.", 
					new UiElementExecute(ContextMenu_RemoveImage)));
			}

			public override Quabedor.Shared.Icons Icons
			{
				get {return _icons;}
			}
		
			public void ContextMenu_RemoveImage(object sender)
			{			
				_subsystem.RemoveImage(_relatedItem);
			}
		}
	}
}
