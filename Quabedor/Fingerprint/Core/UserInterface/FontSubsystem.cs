using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;


namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Summary description for FontSubsystem.
	/// </summary>
	public class FontSubsystem : List
	{
		Icons _icons;

		ResourceCol _resources;

		FpDevice _device;

		/// <summary>
		/// constructor for font subsystem
		/// </summary>
		/// <param name="device"></param>
		public FontSubsystem(IDevice device) : base("fonts", "Fonts", "Printer fonts")
		{
			_device = (FpDevice)device;

			ItemHeaders = new ItemHeaders(new string[]{"Description"});
			AddValue("Name", Text);
			AddValue("Description",Description);

			_icons=IconStore.FontsIcons;

			_resources = ((FpDevice)device).UserConfig.Resources;

			// The list holds every Font resource in the collection, in collection order.
			BuildList(_resources);
			Sort();
		}


		/// <summary>
		/// builds the list of fonts
		/// </summary>
		/// <param name="resources"></param>
		private void BuildList(ResourceCol resources)
		{
			foreach(ResourceBase resource in resources)
			{
				if (resource is Font)
				{  
					FontSSItem item = new FontSSItem((Font)resource, this);
					AddUiElement(item);
				}
			}
		}

		/// <summary>
		/// fonts are kept in their original order
		/// </summary>
		private void Sort()
		{
		}
		/// <summary>
		/// gets the icons of the font folder
		/// </summary>
		public override Icons Icons
		{
			get { return _icons; }
		}


		public void ContextMenu_AddFont(object sender)
		{
			System.Windows.Forms.MessageBox.Show("Add font dialog not implemented");
		}


		/// <summary>
		/// implements the List item for subsystem
		/// </summary>
		public class FontSSItem : ListItem
		{
			Icons _icons;

			Font _relatedItem;

			FontSubsystem _subsystem;

			/// <summary>
			/// The description column always shows "Font", not the resource's own description.
			/// </summary>
			public FontSSItem(Font font, FontSubsystem subsystem) : base(font.Name, font.Text, "Font")
			{ 
				_subsystem = subsystem;

				_relatedItem = font;

				ItemHeaders = new ItemHeaders(new string[]  {"Description"});
				AddValue("Description",Description);
				
				_icons = IconStore.FontIcons;
			}

			public override Icons Icons
			{
				get { return _icons; }
			}

			public void ContextMenu_RemoveFont(object sender)
			{
				System.Windows.Forms.MessageBox.Show("Remove Font method not implemented");
			}
		}
	}
}
