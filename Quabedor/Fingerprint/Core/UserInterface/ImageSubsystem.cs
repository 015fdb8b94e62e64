/*
 * Lists the image resources of a printer's user configuration as UI items. The constructor casts
 * the device to FpDevice, sets the list's one "Description" header and its values, and takes the
 * shared ImagesIcons. It then walks UserConfig.Resources, turning each resource that is an Image
 * into an ImageSSItem added to this list and skipping other resource kinds. Each item keeps its
 * Image and a reference back to the subsystem, and shows the shared ImageIcons.
 */
using System;

using Quabedor.Shared;

using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Description of ImageSubsystem.
	/// </summary>
	public class ImageSubsystem : List
	{
	    #region Attributes
        private Icons _icons;
		private ResourceCol _resources;
		private Quabedor.Fingerprint.Core.Device.FpDevice _device;
	    #endregion

	    #region Construction
	    public ImageSubsystem(Shared.IDevice device) : base("images", "Images", "Printer images")
	    {
			// The cast throws InvalidCastException unless the device is an FpDevice, so only
			// FpDevice instances can back this list.
			_device = (Quabedor.Fingerprint.Core.Device.FpDevice)device;
			base.ItemHeaders = new ItemHeaders(new string[]{"Description"});
			// The "Name" value copies base.Text, so it follows whatever text the base constructor
			// stored from its arguments.
			base.AddValue( "Name", base.Text);	
			base.AddValue( "Description", "Printer images");
    		_icons = IconStore.ImagesIcons;

  			// Resources are read only here, and BuildList runs only from this constructor, so the
  			// items reflect the collection as it stood at construction.
  			_resources = _device.UserConfig.Resources;
 
			BuildList(_resources);
			Sort();
	    }
	    #endregion

	    #region Methods lowlevel
		private void BuildList(ResourceCol resources)
		{	
			ImageSSItem newElement;			
			// The foreach casts each element to ResourceBase, so an element of another type would
			// throw here.
			foreach (ResourceBase r in resources)
			{
				// This type test filters the mixed resource collection; a null entry also fails
				// the test and is skipped.
				if (r is Quabedor.Fingerprint.Core.Configuration.Resource.Image)
				{
					newElement = new ImageSSItem((Quabedor.Fingerprint.Core.Configuration.Resource.Image)r, this);
					base.AddUiElement(newElement);
				}
			}	
		}
		#endregion

	    #region Methods (medium/high level)
		private void Sort()
		{}
		#endregion

	    #region Properties
	    public override Icons Icons
	    {
	    	get {return _icons;}
	    }
	    #endregion


	    #region Embedded Type ImageSSItem
		public class ImageSSItem : ListItem
		{
	    	#region Attributes
	        private Icons _icons;
		  	private Quabedor.Fingerprint.Core.Configuration.Resource.Image _relatedItem;

			private ImageSubsystem _subsystem;
	    	#endregion
		  	
		  	#region Construction
			public ImageSSItem(Quabedor.Fingerprint.Core.Configuration.Resource.Image image, ImageSubsystem subsystem)
				: base(image.Name, image.Text, "Image")
			{
				_subsystem = subsystem;
				
				_relatedItem = image;
				
				// Each item shows one column, filled from base.Description, whatever the ListItem
				// constructor stored from its arguments.
				this.ItemHeaders = new ItemHeaders(new string[]{"Description"});
				base.AddValue( "Description", base.Description);	
				
				_icons = IconStore.ImageIcons;
			}
			#endregion

	    	#region Methods low level
				public void ContextMenu_RemoveImage(object sender)
				{
					System.Windows.Forms.MessageBox.Show("Remove Image method not implemented");
				}
	 		#endregion

	   		#region Properties
		    public override Icons Icons
		    {
		    	get {return _icons;}
		    }
	   		#endregion
		}
		#endregion

		public void ContextMenu_AddImage(object sender)
		{
			System.Windows.Forms.MessageBox.Show("Add image dialog not implemented");
		}
	}
}
