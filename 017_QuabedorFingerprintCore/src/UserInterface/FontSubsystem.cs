/*
 * Presents the printer's fonts as a flat list under one node. The constructor takes the device's
 * resource collection and adds one FontSSItem for each Font resource, in collection order. The
 * list and its items use shared icons from IconStore, and each item keeps its Font and a reference
 * to the subsystem.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using System.Windows.Forms;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class FontSubsystem : List
	{
		Icons _icons;
		ResourceCol _resources = null;
		Device.FpDevice _device = null;

		#region constructor
		public FontSubsystem(IDevice device) : 
			base("fonts", "Fonts", "Printer fonts")
		{
			_device = (Device.FpDevice)device;
			ItemHeaders = new ItemHeaders(new string[] { "Description" });
			AddValue("Name", Text);
			AddValue("Description", Description);
			// All font lists share the one Fonts icon set from IconStore.
			_icons = IconStore.FontsIcons;
			_resources = ((Device.FpDevice)device).UserConfig.Resources;
			BuildList(_resources);
			Sort();
		}

		#region build list
		/// <summary>
		/// There is no folder structure here: every Font resource becomes a direct child, and all
		/// other resource types are ignored.
		/// </summary>
		void BuildList(ResourceCol resources)
		{
			foreach(ResourceBase r in resources)
			{
				if (r is Font)
				{
					FontSSItem f = new FontSSItem((Font)r, this);
					AddUiElement(f);
				}
			}
		}

		#region sort
		private void Sort()
		{
		}
		#endregion

		#endregion

		#endregion
		#region icons
		public override Icons Icons
		{
			get { return _icons; }
		}
		#endregion

		#region context menu
		/// <summary>
		/// Handles the context add font call
		/// </summary>
		/// <param name="sender">the object calling</param>
		public void ContextMenu_AddFont(object sender)
		{	
			MessageBox.Show("Add font dialog not implemented");
		}
		#endregion context menu
		#region FontSubsystemItem
		/// <summary>
		/// Represents the font subsystem font sub-items
		/// </summary>
		public class FontSSItem : ListItem
		{
			Icons _icons;
			Font _relatedItem;
			FontSubsystem _subsystem;

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="font">the Font Resource object</param>
			/// <param name="subsystem">the FontSubsystem object</param>
			public FontSSItem(Font font, FontSubsystem subsystem) :
				base (font.Name, font.Text, "Font")
			{
				_subsystem = subsystem;
				_relatedItem = font;
				// Font items define only a Description column, unlike file items, which also show
				// a size.
				ItemHeaders = new ItemHeaders(new string[] { "Description" });
				// The value is always "Font", because the base description is fixed to that text
				// rather than taken from the resource.
				AddValue("Description", Description);
				_icons = IconStore.FontIcons;
			}

			/// <summary>
			/// The printer font TreeNode icons
			/// </summary>		
			public override Icons Icons
			{
				get { return _icons; }
			}

			#region context menu

			/// <summary>
			/// Handles the context remove font call
			/// </summary>
			/// <param name="sender">the object calling</param>
			public void ContextMenu_RemoveFont(object sender)
			{	
				MessageBox.Show("Remove Font method not implemented");
			}
			#endregion context menu

		}
		#endregion

	}
}
