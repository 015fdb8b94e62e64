/*
 * Builds the printer's image list for the user interface: the constructor reads the device's user
 * configuration resources, wraps each image resource in an ImageSSItem child, and sets the list's
 * own Description column. Each child keeps a reference to its image resource and to this list, and
 * shows a Description column of its own. The device passed in must be an FpDevice, since it is
 * cast without a check.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using Quabedor.Fingerprint.Core.Configuration.Option;
namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class ImageSubsystem   : List 
	{

		private Icons		_icons;
		private ResourceCol	_resources = null;
		private FpDevice	_device = null;

		#region ImageSubsystem - Constructor

		public ImageSubsystem(IDevice device) : base("images",
													 "Images",
													 "Printer images"  )
		{

			_device = (FpDevice)device;

			//This is the header of the property panel
			string[] headers = { "Description" };
			ItemHeaders = new ItemHeaders (headers);

			AddValue("Name", Text  );
			AddValue("Description", "Printer images");
		
			_icons = IconStore.ImagesIcons;

			_resources = ((FpDevice)device).UserConfig.Resources;
			BuildList(_resources);

			Sort();
			
		}

		#endregion

		#region ImageSubsystem - BuildList

		void BuildList(ResourceCol resources)
		{
			ImageSSItem item;
			foreach (ResourceBase resource in resources)
			{
				// The type is written out in full because System.Drawing, also imported here, has
				// its own Image type. Resources of any other kind are skipped, so an empty or
				// image-free collection leaves the list empty.
				if (resource is Quabedor.Fingerprint.Core.Configuration.Resource.Image)
				{
					item = new ImageSSItem(
										(Quabedor.Fingerprint.Core.Configuration.Resource.Image)resource, this );
					AddUiElement(item);
				}
			}
		}
		#endregion

		#region ImageSubsystem - Sort

		void Sort()
		{
		}

		#endregion

		#region ImageSubsystem - Properties

		public override Icons Icons
		{
			get
			{
				return _icons;
			}
		}

		#endregion

		#region ImageSubsystem - ContextMenu_AddImage

		public void ContextMenu_AddImage(object sender)
		{
			MessageBox.Show("Add image dialog not implemented");
			
		}
		#endregion
		
		//
		//--==== Inner Classes ===----------------------------------------------
		//
		#region class ImageSSItem

		public class ImageSSItem   : ListItem 
		{
			Icons			_icons;
			/// <summary>
			/// The image resource this entry was built from, kept alongside the owning list.
			/// </summary>
			Quabedor.Fingerprint.Core.Configuration.Resource.Image _relatedItem;
			ImageSubsystem	_subsystem;
			
			#region ImageSSItem - Constructor

			public ImageSSItem(Quabedor.Fingerprint.Core.Configuration.Resource.Image image,
								ImageSubsystem subsystem) : base(image.Name,
																 image.Text,  
																 "Image"  )
			{

				_subsystem = subsystem;
				_relatedItem = image;

				//This is the header of the property panel
				string[] headers = { "Description"  };
				ItemHeaders = new ItemHeaders (headers);

				// Description here is the item's inherited property, read after the base
				// constructor has been given the image's name and text.
				AddValue("Description", Description);
			
				_icons = IconStore.ImageIcons;
			}

			#endregion

			#region ImageSSItem - Properties

			public override Icons Icons
			{
				get
				{
					return _icons;
				}
			}

			#endregion
			#region ImageSSItem - ContextMenu_RemoveImage

			public void ContextMenu_RemoveImage(object sender)
			{
				MessageBox.Show("Remove Image method not implemented");
				
			}
			#endregion


		}
	 



		#endregion


	}

	

}
