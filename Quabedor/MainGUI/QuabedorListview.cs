using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Quabedor.DeviceSystem;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using List = Quabedor.DeviceSystem.List;
using ListItem = Quabedor.DeviceSystem.ListItem;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using System.Collections;

namespace Quabedor.MainGUI
{
	/// <summary>
	/// Summary description for QuabedorListview.
	/// </summary>
	public class QuabedorListview : System.Windows.Forms.UserControl
	{
		private const string DATAFORMAT = "PrintSetApp";
		internal System.Windows.Forms.ListView listView1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		public event EventHandler ViewChanged;

		
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolManager;
		// Mouse Up position
		private Point listviewMouseUpPos;

        private ToolClickEventHandler _toolClickEventDelegate; 
        private object _currentNode;
        
		private View _view;

		private Rectangle _dragBoxFromMouseDown;
		private Point _screenOffset;
		private Point _listviewMousePosition;
		internal event MainForm.SelectionChangedHandler OnSelectionChanged;
		bool _isRightButtonClicked;
		#region *** Constructor/Deconstructor ***
        public QuabedorListview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.listView1.SmallImageList = new ImageList();
			this.listView1.SmallImageList.ImageSize = new Size(16,16);
			this.listView1.LargeImageList = new ImageList();
			this.listView1.LargeImageList.ImageSize = new Size(32, 32);
			// The View setter below does nothing when the value equals _view, and _view starts as
			// View.LargeIcon. Without this line the control would keep the Details view set by the
			// designer.
			this.listView1.View = _view;
			View				=	_view;
		}
		/// <summary>
		/// Return true if the Mouse clicked is a right click.
		/// </summary>
		public bool IsRightButtonClicked
		{
			get
			{
				return _isRightButtonClicked;
			}
		}

		/// <summary>
		/// Set and Get the current view used by the Listview
		/// </summary>
		public View View
		{
			get 
			{ 
				return _view; 
			}
			set
			{
				// ViewChanged is raised only when the view actually changes.
				if (value != _view)
				{
					_view = value;
					// Update the ListView control with the new value
					this.listView1.View = _view;

					if ( ViewChanged != null )
						ViewChanged( this, new EventArgs() );
				}
			}
		}
		#endregion
		#region *** Public Properties ***
		/// <summary>
		/// Toolbars manager that holds the popup menu tools.
		/// </summary>
		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolManager
		{
			get
			{
				return _toolManager;
			}
			set
			{
				_toolManager = value;
			}
		}
		/// <summary>
		/// Tool Click Event (toolbar and menu)	
		/// </summary>
		public Infragistics.Win.UltraWinToolbars.ToolClickEventHandler ToolClickEventDelegate
		{
			get
			{
				return _toolClickEventDelegate;
			}
			set
			{
				_toolClickEventDelegate = value;
			}
		}
		#endregion

		public void SetCurrentSelection( object selection )
		{
			if( selection is DeviceNode )
			{
				// Ignored while a right-click menu is being built: the selection events raised
				// there must not clear and refill the list under the clicked item.
				if ( _isRightButtonClicked )
				{
					return;
				}

				_currentNode = (DeviceNode)selection;
				UpdateView();
				
			}
			else if ( selection is DeviceGroupNode )
			{
				if ( _isRightButtonClicked )
				{
					return;
				}

				_currentNode = (DeviceGroupNode)selection;
				UpdateView();
			}
			else if ( selection is List )
			{
				if ( _isRightButtonClicked )
				{
					return;
				}

				_currentNode = selection;
				UpdateView();
			}
			
		}
		#region *** UpdateView ***
		/// <summary>
		/// Rebuilds columns, items and icons from _currentNode. Devices show subsystems and lists,
		/// groups show their children, and a List shows its entries. Anything else leaves the view
		/// unchanged.
		/// </summary>
		internal void UpdateView()
		{
			if (_currentNode is DeviceNode)
			{
				DeviceNode node = (DeviceNode)_currentNode;

				// No sorting, so items keep the order of the device's subsystems and lists.
				listView1.Sorting = System.Windows.Forms.SortOrder.None;

				try
				{
					listView1.BeginUpdate();
					listView1.Items.Clear();
					listView1.SmallImageList.Images.Clear();
					listView1.LargeImageList.Images.Clear();
					listView1.Columns.Clear();

					foreach ( Subsystem subsys in node.Device.Subsystems )
					{

						// The "Configuration" and "System" subsystems of an HCD printer are not
						// listed: its settings tree and information view show them.
						if( !( node.Device.InnerDevice is Quabedor.HCD.Core.Device.HcdDevice ) || !subsys.Text.Equals( "Configuration" ) && !subsys.Text.Equals( "System" ) )
						{

							Bitmap tempSmallIcon	=	null;
							Bitmap tempLargeIcon	=	null;

							// Columns come from the first subsystem shown. Later subsystems are
							// assumed to share its headers.
							if( listView1.Columns.Count == 0 )
							{
								UpdateHeaders( subsys.ItemHeaders );
							}

							ListViewItem item = new ListViewItem( subsys.Text );
							for ( int i = 0; i < subsys.ItemHeaders.Count; i++ )
							{
								item.SubItems.Add( subsys.GetValue( subsys.ItemHeaders[i] ) );
							}
							try
							{

								tempSmallIcon = subsys.Icons[ IconSize.Small ].ToBitmap();
                                // Black pixels in the icons are made transparent.
                                tempSmallIcon.MakeTransparent(Color.FromArgb(0, 0, 0));

                                tempLargeIcon = subsys.Icons[IconSize.Large].ToBitmap();
                                tempLargeIcon.MakeTransparent(Color.FromArgb(0, 0, 0));




                                // The small and large image lists are cleared together and filled
                                // in the same order, so both Add calls return the same index and
                                // one ImageIndex serves both views. Any change here must keep the
                                // two lists in step.
                                item.ImageIndex = listView1.SmallImageList.Images.Add(tempSmallIcon, System.Drawing.Color.Transparent);
								item.ImageIndex = listView1.LargeImageList.Images.Add(tempLargeIcon, System.Drawing.Color.Transparent);

							}
							catch ( Exception ) { }
                            item.Tag = subsys;

							listView1.Items.Add( item );
						}
					}

					foreach ( Quabedor.DeviceSystem.IList list in node.Device.Lists )
					{
						Bitmap tempSmallIcon	= null;
						Bitmap tempLargeIcon	= null;

						if( listView1.Columns.Count == 0 )
						{
							UpdateHeaders();
						}

						ListViewItem item = new ListViewItem( list.Text );
						// Lists without headers are not shown at all.
						if ( list.ItemHeaders != null )
						{
							for ( int i = 0; i < list.ItemHeaders.Count; i++ )
							{								
								// The raw values "Fonts" and "Images" are replaced by their
								// localized names.
								if( list.GetValue(list.ItemHeaders[i]) == "Fonts" )
								{
									item.SubItems.Add( Globals.GetString("MainPage_TreeList_Fonts") );
								}
								else if( list.GetValue(list.ItemHeaders[i]) == "Images" )
								{
									item.SubItems.Add( Globals.GetString("MainPage_TreeList_Images") );
								}
								else
								{
									item.SubItems.Add( list.GetValue( list.ItemHeaders[i] ) );
								}
							}
							
							try
							{
								tempSmallIcon = list.Icons[ IconSize.Small ].ToBitmap();
                                tempSmallIcon.MakeTransparent(Color.FromArgb(0, 0, 0));

                                tempLargeIcon = list.Icons[IconSize.Large].ToBitmap();
                                tempLargeIcon.MakeTransparent(Color.FromArgb(0, 0, 0));

                                item.ImageIndex = listView1.SmallImageList.Images.Add(tempSmallIcon, System.Drawing.Color.Transparent);
								item.ImageIndex = listView1.LargeImageList.Images.Add(tempLargeIcon, System.Drawing.Color.Transparent);

							}
							catch ( Exception ) 
							{ 
								
							}
							item.Tag = list;

							listView1.Items.Add( item );
						}
					}

					// An empty device still gets a Name column.
					if( listView1.Columns.Count == 0 )
					{
						UpdateHeaders();
					}
				}
				catch ( Exception )
				{
					throw;
				}
				finally
				{
					listView1.EndUpdate();
				}
			}
			else if( _currentNode is DeviceGroupNode )
			{
				DeviceGroupNode node = (DeviceGroupNode)_currentNode;

				// The group's direct children only, devices and subgroups alike. Each child resets
				// the columns to a single Name column.
				listView1.Items.Clear();
				listView1.SmallImageList.Images.Clear();
				listView1.LargeImageList.Images.Clear();
				listView1.Columns.Clear();

				listView1.Sorting = System.Windows.Forms.SortOrder.None;

				try
				{
					listView1.BeginUpdate();

					foreach( DeviceNodeBase nbase in node.Nodes )
					{
						if( nbase is DeviceNode )
						{
							DeviceNode dnode = (DeviceNode)nbase;

							UpdateHeaders();

							ListViewItem item		= new ListViewItem( dnode.Name );
							
							try
							{
								Bitmap tempSmallIcon	=	dnode.Device.Icons[ IconSize.Small ].ToBitmap();
                                tempSmallIcon.MakeTransparent(Color.FromArgb(0, 0, 0));

                                Bitmap tempLargeIcon	=	dnode.Device.Icons[ IconSize.Large ].ToBitmap();
                                tempLargeIcon.MakeTransparent(Color.FromArgb(0, 0, 0));

                                item.ImageIndex = listView1.SmallImageList.Images.Add(tempSmallIcon, System.Drawing.Color.Transparent);
								item.ImageIndex = listView1.LargeImageList.Images.Add(tempLargeIcon, System.Drawing.Color.Transparent);
							}
							catch ( Exception )
							{ }
							item.Tag = dnode;

							listView1.Items.Add( item );
						}
						if( nbase is DeviceGroupNode )
						{
							DeviceGroupNode dnode = (DeviceGroupNode)nbase;

							UpdateHeaders();

							ListViewItem item		= new ListViewItem( dnode.Group.Text );
							
							try
							{
								Bitmap tempSmallIcon	=	dnode.Group.Icons[ IconSize.Small ].ToBitmap();
                                tempSmallIcon.MakeTransparent(Color.FromArgb(0, 0, 0));

                                Bitmap tempLargeIcon	=	dnode.Group.Icons[ IconSize.Large ].ToBitmap();
                                tempLargeIcon.MakeTransparent(Color.FromArgb(0, 0, 0));

                                item.ImageIndex = listView1.SmallImageList.Images.Add(tempSmallIcon, System.Drawing.Color.Transparent);
								item.ImageIndex = listView1.LargeImageList.Images.Add(tempLargeIcon, System.Drawing.Color.Transparent);
							}
							catch ( Exception ) { }
							item.Tag = dnode;

							listView1.Items.Add( item );
						}

					}
					if( listView1.Columns.Count == 0 )
					{
						UpdateHeaders();
					}
				}
				catch ( Exception )
				{
					throw;
				}
				finally
				{
					listView1.EndUpdate();
				}
			}
			else if( _currentNode is List )
			{
				try 
				{
					listView1.BeginUpdate();

				listView1.Items.Clear();
				listView1.SmallImageList.Images.Clear();
				listView1.LargeImageList.Images.Clear();
					listView1.Columns.Clear();

				// Font and image entries are shown in ascending order, unlike device and group
				// contents.
				listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
				foreach ( Quabedor.DeviceSystem.IList item in _currentNode as List )
				{
					

					if ( item.ItemHeaders != null )
					{

							if( listView1.Columns.Count == 0 )
							{
								UpdateHeaders( item.ItemHeaders );
							}

							ListViewItem viewItem	=	new ListViewItem( item.Text );
						for ( int i = 0; i < item.ItemHeaders.Count; i++ )
						{
							// The list text can be either the raw English name or its localized
							// form, so both are matched.
							if( ((List)_currentNode).Text == "Fonts" ||
								((List)_currentNode).Text == Globals.GetString( "MainPage_TreeList_Fonts" ) ||
								((List)_currentNode).Text == "Resident" ||
								((List)_currentNode).Text == Globals.GetString( "MainPage_TreeList_ResidentFonts" ) ||
								((List)_currentNode).Text == "Customer Downloaded" ||
								((List)_currentNode).Text == Globals.GetString( "MainPage_TreeList_CustomerDownloadedFonts" ) ||
								((List)_currentNode).Text == "Images" ||
								((List)_currentNode).Text == Globals.GetString( "MainPage_TreeList_Images" ) )
							{
								// "Status" values come in raw or localized forms, and each is
								// mapped to one localized label.
								if( item.ItemHeaders[i] == "Status" )
								{
									if( item.GetValue( item.ItemHeaders[i] ) == "Internal" ||
										item.GetValue( item.ItemHeaders[i] ) == "Resident" ||
										item.GetValue( item.ItemHeaders[i] ) == Globals.GetString( "FontImageStatus_List_Internal" ) )
									{
										viewItem.SubItems.Add( Globals.GetString( "FontImageStatus_List_Internal" ) );
									}
									else if( item.GetValue( item.ItemHeaders[i] ) == "Downloaded" ||
										item.GetValue( item.ItemHeaders[i] ) == "Non Resident" ||
										item.GetValue( item.ItemHeaders[i] ) == Globals.GetString( "FontImageStatus_List_Downloaded" ) )
									{
										viewItem.SubItems.Add( Globals.GetString( "FontImageStatus_List_Downloaded" ) );
									}
									else if( item.GetValue( item.ItemHeaders[i] ) == "Pending" ||
										item.GetValue( item.ItemHeaders[i] ) == Globals.GetString( "FontImageStatus_List_Pending" ) )
									{
										viewItem.SubItems.Add( Globals.GetString( "FontImageStatus_List_Pending" ) );
									}
								}
								else
									viewItem.SubItems.Add( item.GetValue( item.ItemHeaders[i] ) );
							}
							else
							{
								viewItem.SubItems.Add( item.GetValue( item.ItemHeaders[i] ) );
							}
						}

						try
						{
								Bitmap tempSmallIcon	= item.Icons[ IconSize.Small ].ToBitmap();
                                tempSmallIcon.MakeTransparent(Color.FromArgb(0, 0, 0));

                                Bitmap tempLargeIcon	= item.Icons[ IconSize.Large ].ToBitmap();
                                tempLargeIcon.MakeTransparent(Color.FromArgb(0, 0, 0));

							viewItem.ImageIndex = listView1.SmallImageList.Images.Add( tempSmallIcon, Color.Transparent );
							viewItem.ImageIndex = listView1.LargeImageList.Images.Add( tempLargeIcon, Color.Transparent );
						}
						catch ( Exception ) { }

						viewItem.Tag = item;

						listView1.Items.Add( viewItem );
							
							if( listView1.Columns.Count == 0 )
							{
								UpdateHeaders();
							}
					}
				}

			}
				catch ( Exception )
				{
					throw;
				}
				finally
				{
					listView1.EndUpdate();
				}

			}
		}
		#endregion
		#region *** Headers ***
		/// <summary>
		/// Builds a name column followed by one column per header. The name column's caption
		/// depends on headers.Type, and its width comes from FirstHeaderWidth.
		/// </summary>
		private void UpdateHeaders( ItemHeaders headers )
		{
			try
			{
				listView1.SuspendLayout();
				listView1.Columns.Clear();

				ColumnHeader nextColumn = new ColumnHeader();
				// With a single header, everything but fonts is labelled with the generic Name.
				if( headers.Count == 1 )
				{
					if( headers.Type != "Font")
						nextColumn.Text = Globals.GetString( "General_String_Name" );
					else
						nextColumn.Text = Globals.GetString( "Font_List_FontName" );
				}
				else
				{
					if( headers.Type == "Font" )
						nextColumn.Text = Globals.GetString( "Font_List_FontName" );
					else if( headers.Type == "Image" )
						nextColumn.Text = Globals.GetString( "DlgOpenSave_Label_FileName" );
					else if( headers.Type == "Formats" )
						nextColumn.Text = Globals.GetString( "DlgOpenSave_Label_FileName" );
					else if( headers.Type == "Description" )
						nextColumn.Text = Globals.GetString( "List_ToString_Description" );
					else if( headers.Type == "" )
						nextColumn.Text = Globals.GetString( "List_ToString_Description" );
				}
				nextColumn.Width = headers.FirstHeaderWidth;
				listView1.Columns.Add( nextColumn );

				for ( int i = 0; i < headers.Count; i++ )
				{
					nextColumn = new ColumnHeader();

					nextColumn.Text = GetTranslatedHeaderString( headers.Columns[i].Header );
					nextColumn.Width = headers.Columns[i].Width;
					listView1.Columns.Add( nextColumn );
				}
			}
			catch 
			{ 
				throw;
			}
			finally
			{
				listView1.ResumeLayout( true );
			}
		}
		/// <summary>
		/// Maps known English header names to localized text. An empty header maps to Description,
		/// and an unknown one is returned unchanged.
		/// </summary>
		public string GetTranslatedHeaderString( string header )
		{
			string tempHeader = "";
			if( header == "Name" )
			{
				tempHeader = Globals.GetString( "FontImageAPW_ListGrid_Name" );
			}
			else if( header == "Image Type" )
			{
				tempHeader = Globals.GetString( "Jinxlistview_Header_ImageType" );
			}
			else if( header == "Size (KB)" )
			{
				tempHeader = Globals.GetString( "Image_List_Size" );
			}
			else if( header == "Status" )
			{
				tempHeader = Globals.GetString( "FontImageAPW_ListGrid_Status" );
			}
			else if( header == "Size (pts)" )
			{
				tempHeader = Globals.GetString( "Font_List_Size" );
			}
			else if( header == "Height (%)" )
			{
				tempHeader = Globals.GetString( "Font_ListLabel_Height" ) + " (%)";
			}
			else if( header == "Width (%)" )
			{
				tempHeader = Globals.GetString( "Font_ListLabel_Width" ) + " (%)";
			}
			else if( header == "Type" )
			{
				tempHeader = Globals.GetString( "FontImage_List_Type" );
			}
			else if( header == "Point" )
			{
				tempHeader = Globals.GetString( "Font_List_Point" );
			}
			else if( header == "Height (in.)" )
			{
				tempHeader = Globals.GetString( "Font_ListLabel_Height_Inch" );
			}
			else if( header == "Width (in.)" )
			{
				tempHeader = Globals.GetString( "Font_ListLabel_Width_Inch" );
			}
			else if( header == "Height (pts)" )
			{
				tempHeader = Globals.GetString( "AddFont_Label_Height" );
			}
			else if( header == "Width (pts)" )
			{
				tempHeader = Globals.GetString( "AddFont_Label_Width" );
			}
			else if( header == "Description" )
			{
				tempHeader = Globals.GetString( "List_ToString_Description" );
			}
			else if( header == "Font ID" )
			{
				tempHeader = Globals.GetString( "FontImage_List_FontID" );
			}
			else if( header == "Short Name" )
			{
				tempHeader = Globals.GetString( "FontImage_List_ShortName" );
			}
			else if( header == "Language" )
			{
				tempHeader = Globals.GetString( "FontImage_List_Language" );
			}
			else if( header == "" )
			{
				tempHeader = Globals.GetString( "List_ToString_Description" );
			}
			else
			{
				return header;
			}
            return tempHeader;
		}

		#endregion

		#region *** Removing an Item ***
		/// <summary>
		/// Removes a specified item from the ListView control
		/// </summary>
		/// <param name="node"></param>
		public void Remove( DeviceNodeBase node )
		{
			// Only the first item whose Tag equals the node is removed.
			ListViewItem removeItem = null;
			foreach ( ListViewItem item in listView1.Items )
			{
				if ( item.Tag.Equals( node ) )
				{
					removeItem = item;
					break;
				}
			}
			if ( removeItem != null )
			{
				listView1.Items.Remove( removeItem );
				removeItem = null;
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuabedorListview));
			this.listView1 = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.AllowDrop = true;
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.Name = "listView1";
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.listView1_QueryContinueDrag);
			this.listView1.Resize += new System.EventHandler(this.listView1_Resize);
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
			this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
			this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
			this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
			this.listView1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.listView1_GiveFeedback);
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.listView1_DragOver);
			// 
			// QuabedorListview
			// 
			this.Controls.Add(this.listView1);
			this.Name = "QuabedorListview";
			resources.ApplyResources(this, "$this");
			this.Resize += new System.EventHandler(this.QuabedorListview_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		#region *** List View ***

		#region ***	Events ***

		#region *** MouseUp ***
		private void listView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SuspendLayout();
			listviewMouseUpPos		=	new Point( e.X, e.Y );
			PopupMenuTool pop		=	null;
			ToolCollection tools	=	null;

			// Clearing the drag box here means a move after the button is released never starts a
			// drag.
			_dragBoxFromMouseDown = Rectangle.Empty;
			
			//if right mouse click occured open popup menu.
			if ( e.Button == MouseButtons.Right )
			{
				// Stays true while the menu is built, so that the OnSelectionChanged calls below,
				// which come back into SetCurrentSelection, do not reload the list and remove the
				// item that was right-clicked. It is reset before the popup is shown.
				_isRightButtonClicked = true;
				ListViewItem item = listView1.GetItemAt(e.X, e.Y);

				bool hasStoreTool = false;

				// Check all the Subsystem
				if ( item !=null )
				{
					Subsystem subsys			=	null;
					DeviceNode node				=	null;
					ListItem   lnode			=	null;
					List	   list				=	null;
					DeviceGroupNode devgroup	=	null;
					if ( item.Tag is Subsystem )
					{
						subsys = (Subsystem)item.Tag;
						tools = subsys.Tools;
					}
					//Show the device properties
					else if ( item.Tag is DeviceGroupNode )
					{
						devgroup	=	(DeviceGroupNode)item.Tag;

						tools		=	devgroup.Tools;
						if ( OnSelectionChanged != null )
							OnSelectionChanged( this, new SelectionChangedEventArgs( (DeviceGroupNode)item.Tag ) );
					}
					else if ( item.Tag is DeviceNode )
					{
						node		=	(DeviceNode)item.Tag;

						tools		=	node.Tools;
						if ( OnSelectionChanged != null )
							OnSelectionChanged( this, new SelectionChangedEventArgs( (DeviceNode)item.Tag ) );

					}
					else if ( item.Tag is List )
					{
						list		=	(List)item.Tag;

						tools		=	list.Tools;
						if ( OnSelectionChanged != null )
							OnSelectionChanged( this, new SelectionChangedEventArgs(  item.Tag ) );

					}
					else if ( item.Tag is ListItem )
					{                    
						//show the list item properties
						lnode		=	(ListItem)item.Tag;

						tools		=	lnode.Tools;


						// When several list items are selected, only the "StoreFontSet" tool is
						// offered, and only if the clicked item has it.
						if ( listView1.SelectedItems.Count > 1 )
						{
							foreach ( Tool tool in lnode.Tools )
							{
								if ( tool.Name.Equals( "StoreFontSet" ) )
								{
									hasStoreTool = true;
									break;
								}
							}
						}
					
					}
					else
						return;
				}
				
				_isRightButtonClicked = false;

				pop = null;

				// Check if the popupmenu is not already added to the toolmanager tools
				if ( !_toolManager.Tools.Exists( "popup_menu" ) )
				{
					// Add the popupmenu
					pop = new PopupMenuTool( "popup_menu" );
					_toolManager.Tools.Add( pop );
				}
				else
				{
					// Get the popup menu
					pop = (PopupMenuTool)_toolManager.Tools[ "popup_menu" ];

					// Clear the tool collection
					pop.Tools.Clear();
				}

				//if the toolcollectiongroup is not empty create a PopupMenuTools collection
				if ( tools != null )
				{
					// With several items selected and no StoreFontSet, no item tools are added.
					// Only the device entries below can then appear.
					if ( listView1.SelectedItems.Count == 1 || hasStoreTool == true )
					{
						foreach ( Tool tool in tools )
						{
							if ( !hasStoreTool || tool.Name.Equals( "StoreFontSet" ) )
							{
							ButtonTool tl = null;
							// A tool is registered once per Id in the manager, and the click
							// handler is attached only at that time. Later menus reuse that
							// registration.
							if ( !_toolManager.Tools.Exists( tool.Id ) )
							{
								tl = new ButtonTool( tool.Id );
								tl.ToolClick += this._toolClickEventDelegate;
								_toolManager.Tools.Add( tl );
							}

							// AddTool returns the instance in this popup. Caption and Tag set
							// through InstanceProps apply to this menu entry only.
							tl = (ButtonTool)pop.Tools.AddTool( tool.Id );

							try
							{
								if ( tool is DeviceTool || tool is FirmwareWizardTool )
								{
								Bitmap tempSmallIcon = tool.Icons[ IconSize.Small ].ToBitmap();
	                            tempSmallIcon.MakeTransparent(Color.FromArgb(0, 0, 0));
								tl.InstanceProps.AppearancesSmall.Appearance.Image = tempSmallIcon;
	                            }
							}
							catch
							{

							}
							
							//sets the caption from the text property of the tool

							tl.InstanceProps.Caption = tool.Text;

							//Localizing Open
							if( tool.Text == "Open" )
								tl.InstanceProps.Caption = Globals.GetString( "DlgOpen_ButtonTitle_Open" );

							// The Tool object travels in the Tag so the click handler can tell
							// which tool was chosen.
							tl.InstanceProps.Tag=tool;
							}
						}
					}
				}
				
				AppendEditTools( ref pop );

				if ( item != null ) //just check for device node properties/Multi Printer Config
				{
					// If the device is a PR2 or PR3, hide the MultiPrinterConfig Menu item
					if ( item.Tag is DeviceNode )
					{
						DeviceNode node = (DeviceNode)item.Tag;
						{
							//remove the old tools first
							if( _toolManager.Tools.Exists( "exportTool" ) )
							{
								ToolBase removeTool = _toolManager.Tools[ "exportTool" ];
								_toolManager.Tools.Remove( removeTool );
								removeTool.Dispose();
							}
							ButtonTool tl = new ButtonTool( "exportTool" );
							_toolManager.Tools.Add( tl );

							tl = (ButtonTool)pop.Tools.AddTool( "exportTool" );
							tl.InstanceProps.Caption = Globals.GetString( "MainPage_Menu_Export" );
							tl.ToolClick += this._toolClickEventDelegate;
							tl.InstanceProps.Tag=node;
							
							//remove the old tools first
							if( _toolManager.Tools.Exists( "importTool" ) )
							{
								ToolBase removeTool = _toolManager.Tools[ "importTool" ];
								_toolManager.Tools.Remove( removeTool );
								removeTool.Dispose();
							}
							tl = new ButtonTool( "importTool" );
							_toolManager.Tools.Add( tl );

							tl = (ButtonTool)pop.Tools.AddTool( "importTool" );
							tl.InstanceProps.Caption = Globals.GetString( "MainPage_Menu_Import" );
							tl.ToolClick += this._toolClickEventDelegate;
							tl.InstanceProps.Tag=node;
							
							// The multi-printer configuration submenu is not offered for the PR2
							// and PR3 models, nor for a plug-in printer (it is made of HCD settings).
							if ( node.Device.Model != "PR2" && node.Device.Model != "PR3" && node.Device.InnerDevice is Quabedor.HCD.Core.Device.HcdDevice )
							{
								PopupMenuTool popMPC	=	null;
								//remove the old tools first
								if( _toolManager.Tools.Exists( "MultiPrinterConfig" ) )
								{
									ToolBase removeTool = _toolManager.Tools[ "MultiPrinterConfig" ];
									_toolManager.Tools.Remove( removeTool );
									removeTool.Dispose();
								}
								popMPC = new PopupMenuTool( "MultiPrinterConfig" );
								_toolManager.Tools.Add( popMPC );

								popMPC = (PopupMenuTool)pop.Tools.AddTool( "MultiPrinterConfig" );
								popMPC.InstanceProps.Caption = Globals.GetString( "MainPage_Menu_MultiPrinterConfig" );
								popMPC.InstanceProps.Tag=node;

								ButtonTool mpcSetupTool = null;
								//remove the old tools first
								if( _toolManager.Tools.Exists( "mpcSetupTool" ) )
								{
									ToolBase removeTool = _toolManager.Tools[ "mpcSetupTool" ];
									_toolManager.Tools.Remove( removeTool );
									removeTool.Dispose();
								}
								mpcSetupTool = new ButtonTool( "mpcSetupTool" );
								_toolManager.Tools.Add( mpcSetupTool );
								mpcSetupTool.ToolClick += this._toolClickEventDelegate;

								mpcSetupTool = (ButtonTool)popMPC.Tools.AddTool( "mpcSetupTool" );
								mpcSetupTool.InstanceProps.Caption = Globals.GetString( "General_String_Setup" );
								mpcSetupTool.InstanceProps.Tag=node;

								ButtonTool mpcEditTool = null;
								//remove the old tools first
								if( _toolManager.Tools.Exists( "mpcEditTool" ) )
								{
									ToolBase removeTool = _toolManager.Tools[ "mpcEditTool" ];
									_toolManager.Tools.Remove( removeTool );
									removeTool.Dispose();
								}
								mpcEditTool = new ButtonTool( "mpcEditTool" );
								_toolManager.Tools.Add( mpcEditTool );
								mpcEditTool.ToolClick += this._toolClickEventDelegate;

								mpcEditTool = (ButtonTool)popMPC.Tools.AddTool( "mpcEditTool" );
								mpcEditTool.InstanceProps.Caption = Globals.GetString( "MainPage_Menu_Edit" );
								mpcEditTool.InstanceProps.Tag=node;

								ButtonTool mpcExportTool = null;
								//remove the old tools first
								if( _toolManager.Tools.Exists( "mpcExportTool" ) )
								{
									ToolBase removeTool = _toolManager.Tools[ "mpcExportTool" ];
									_toolManager.Tools.Remove( removeTool );
									removeTool.Dispose();
								}
								mpcExportTool = new ButtonTool( "mpcExportTool" );
								_toolManager.Tools.Add( mpcExportTool );
								mpcExportTool.ToolClick += this._toolClickEventDelegate;

								mpcExportTool = (ButtonTool)popMPC.Tools.AddTool( "mpcExportTool" );
								mpcExportTool.InstanceProps.Caption = Globals.GetString( "MainPage_Menu_Export" );
								mpcExportTool.InstanceProps.Tag=node;
							}
						}
					}
				}
				ResumeLayout( true );
				// Display the popup if tools are available in the collection
				if ( pop.Tools.Count > 0 )
					pop.ShowPopup();

			}
			else
				ResumeLayout( false );
			
	
		}
		#endregion

		#region *** AppendEditTools helper ***
		private void AppendEditTools( ref PopupMenuTool pop )
		{
		}

		#endregion

		#region *** MouseMove ***
		private void listView1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_listviewMousePosition			=	new Point( e.X, e.Y );

			SelectionData selection			=	null;
			ArrayList files					=	new ArrayList();
			DeviceNodeBase node				=	null;
			IDataObject data				=	new DataObject();

			// Starts a drag only while the left button is held, after a press on an item, and once
			// the pointer has left the drag box.
			if ( (e.Button & MouseButtons.Left) == MouseButtons.Left &&
				 _dragBoxFromMouseDown != Rectangle.Empty &&
				 _dragBoxFromMouseDown.Contains(e.X, e.Y) == false )
			{
				//If there are nothing selected
				if ( listView1.SelectedItems.Count == 0 )
					return;

				selection			=	new SelectionData();
				//Store all the id of the selected items
				int i = 0;
				foreach ( ListViewItem listItem in listView1.SelectedItems )
				{
					node			=	listItem.Tag as DeviceNodeBase;

					// && binds tighter than ||, so this reads as (node != null && node is
					// DeviceNode) || node is DeviceGroupNode. A null node fails both tests,
					// because "is" is false for null.
					if ( node != null && node is DeviceNode || node is DeviceGroupNode )
					{
						// Keys are numbered without gaps ("key0", "key1", ...) because DragDrop
						// and Paste read them back by counting from 0 up to selection.Count.
						selection.Add( "key" + i.ToString(), node.Id );
						i ++;
						//if it is a device store the path of the file into an array list
						//array list because of multiple selection in the listview
						if ( node is DeviceNode )
						{
							DeviceNode dnode		=	(DeviceNode)node;

							// The exported file paths go out as FileDrop data. A
							// device-onto-device drop imports settings from these files.
							if( dnode.Device.CanExport() )
								files.Add( dnode.Device.Export() );
						}
					}
				}
				//Store the Selection object into the IDataObject
				data.SetData( DATAFORMAT, selection.GetObjectData() );
				data.SetData( DataFormats.FileDrop, files.ToArray(typeof(string)) );

				// Records where the working area starts on screen.
				_screenOffset = SystemInformation.WorkingArea.Location;

				try
				{
					//Start droping 
					if ( selection.Count > 0 )
						listView1.DoDragDrop( data, DragDropEffects.Move);
					else
						listView1.DoDragDrop( data, DragDropEffects.None);
				}
				catch ( Exception )
				{

				}

			}
		}
		#endregion

		#region *** DoubleClick ***
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			// If the mouseup pos have not been capture (i.e. the DoubleClick is
			// invoked by a programmer), don't do anything
			if ( listviewMouseUpPos.X == 0 && listviewMouseUpPos.Y == 0 )
				return;

			//When a double click occurs you want to launch the first tool in the tool collection
			_isRightButtonClicked = false;

			try
			{
				SuspendLayout();
				ListViewItem item		=	listView1.GetItemAt( listviewMouseUpPos.X, listviewMouseUpPos.Y);
				//we know that we have an item (especially fonts or images)
				if ( item!=null )
				{
					//check the tag
					if ( item.Tag is Subsystem )
					{
						Subsystem subsys	=	(Subsystem)item.Tag;

						//if device has a tool collection
						if ( subsys.Tools.Count > 0 )
						{
							//get the first tool in list
							Tool tl		=	subsys.Tools[0];

							//need to know what type of tool to know which one to act on invoke, which actually cast
							if ( tl is DeviceTool )
							{
								DeviceTool tool	=	(DeviceTool)tl; 
								tool.ToolInvoke( this );
							}
							else if ( tl is ApplicationTool )
							{
								ApplicationTool tool	=	(ApplicationTool)tl; 
								tool.ToolInvoke( this );
							}
						}
					}
					else if ( item.Tag is DeviceNode )
					{
						// For devices and groups, a double click only reports the new
						// selection to the owner.
						if ( OnSelectionChanged != null )
							OnSelectionChanged( this, new SelectionChangedEventArgs( (DeviceNode)item.Tag ) );
					}
					else if ( item.Tag is DeviceGroupNode )
					{
						if ( OnSelectionChanged != null )
							OnSelectionChanged( this, new SelectionChangedEventArgs( (DeviceGroupNode)item.Tag ) );
					}
					else if ( item.Tag is List )
					{
						// A list inside a list (a folder of the file system) has no tree node to
						// select, so the list view opens it itself.
						SetCurrentSelection( item.Tag );
						if ( OnSelectionChanged != null )
							OnSelectionChanged( this, new SelectionChangedEventArgs(  item.Tag ) );
					}
				}
			}
			catch ( Exception ex )
			{
				MessageBox.Show( this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally
			{
				ResumeLayout( true );
			}
		}
		#endregion


		private void listView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewItem item		=	listView1.GetItemAt( e.X, e.Y );
			// If an item is located on the mouse
			if ( item != null )
			{
				//Remember the current mouse location
				//we know that it is an mouse left click
				Size dragSize		=	SystemInformation.DragSize;

				// The box is centred on the press point and is SystemInformation.DragSize wide.
				// With a 4x4 drag size, a press at (10,10) gives a box from (8,8) to (12,12). A
				// drag starts only when the left button moves outside it.
				_dragBoxFromMouseDown	=	new Rectangle( new Point( e.X - ( dragSize.Width/2 ), e.Y - ( dragSize.Height/2 ) ), dragSize );
			}
			else
			{
				//if this empty there will be no drag that will occur
				_dragBoxFromMouseDown	=	Rectangle.Empty;
			}
		}

		#region *** Drag and Drop Events ***
		#region *** Code copied from example on MSDN ***


		private void listView1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			SelectionData selection				=	null;
			string[] files						=	null;

			//Check if the SelectionObjects has been stored into the IDataObject
			if ( e.Data.GetDataPresent( DATAFORMAT ) )
			{
				selection			=	new SelectionData( (string)e.Data.GetData( DATAFORMAT ) );
			}
			else if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
			{
				files				=	(string[])e.Data.GetData( DataFormats.FileDrop );
			}

			Point pt				=	listView1.PointToClient( new Point( e.X, e.Y ) );
			ListViewItem dest		=	listView1.GetItemAt( pt.X, pt.Y );

			// Retrieve the node at the drop location.
			DeviceNodeBase target	=	null;
			// The item under the drop point wins. A drop on empty space falls back to the group
			// being shown.
			if ( dest != null && dest.Tag is DeviceNodeBase )
				target				=	(DeviceNodeBase)dest.Tag;
			else if ( _currentNode != null && _currentNode is DeviceGroupNode )
				target				=	(DeviceGroupNode)_currentNode;
				// If the target is a group or root node and if the move occured on the treeview
			if ( target != null && ( e.Effect == DragDropEffects.Copy || e.Effect == DragDropEffects.Move ) )
			{
				if ( selection != null )
				{
					for ( int i = 0; i < selection.Count; i ++ )
					{
						//Retrieve the source node from the current DeviceSystem
						DeviceNodeBase source		=	Application.Instance.DeviceSystem.GetNodeByKey( selection["key" + i.ToString()] );

						// Cant drop to itself
						if ( source == target )
							return;

						if ( target is DeviceGroupNode && !( source is DeviceRootNode ) )
						{
							{
								DeviceGroupNode groupnode	=	(DeviceGroupNode)target;
								// If it is moved to a group
								if ( source.Id != groupnode.Id )
									source.Relocate( groupnode.Nodes );
							}
						}
						else 
						{
							if ( target is DeviceNode && source is DeviceNode )
							{
								// Settings are moved between devices through the FileDrop paths
								// exported when the drag started. Without them, the
								// device-onto-device case throws.
								if( e.Data.GetDataPresent( DataFormats.FileDrop ) )
									files			=	(string[])e.Data.GetData( DataFormats.FileDrop );
								else
									throw new ApplicationException( "No FileDrop data" );

								// dest is not null here: target is a DeviceNode only when it was
								// taken from the item under the drop point.
								DeviceNode snode	=	(DeviceNode)dest.Tag;
								foreach ( string file in files )
								{
									if ( snode.Device.CanImport( file ) )
									{
										// {0} is the target and {1} the source, so the text reads
										// "from source to target".
										string message	=	string.Format( Globals.GetString( "QuabedorListView_Paste_Import_TransferSettingsFrom" ) + @" {1} " + Globals.GetString( "QuabedorListView_Paste_Import_TransferSettingsTo" ) + " {0}?", ((DeviceNode)target).Name, ((DeviceNode)source).Name );
										string answer	=	Quabedor.Shared.CustomMessageBox2.ShowBox( this, message, Globals.GetString( "General_String_Warning" ), "info", Globals.GetString( "MsgBox_Button_Yes" ), Globals.GetString( "MsgBox_Button_No" ) );
										// "1" is the answer for the first button, which is Yes.
										if ( answer == "1" )
										snode.Device.Import( file );
										// Only the first importable file is considered, whatever
										// the answer.
										break;
									}
								}
							}
							else if ( target is DeviceRootNode && !( source is DeviceRootNode ) )
							{
								{
									DeviceRootNode rootnode	=	(DeviceRootNode)target;
									// If it is moved to a group
									if ( source.Id != rootnode.Id )
										source.Relocate( rootnode.Nodes );
								}
							}
						}
					}
				}
				else if ( files != null )
				{
					// Try to get the List of filename of the file (we expect .ist file)
					if ( target is DeviceRootNode )
					{
						// Call the Import method to process the files
						Application.Instance.DeviceSystem.Import( files );
					}
					else if ( target is DeviceGroupNode )
					{
						Application.Instance.DeviceSystem.Import( files );
					}
					else if ( target is DeviceNode ) //import from a folder to a printer
					{
						DeviceNode node	=	(DeviceNode)target;

						// Make sure that a proper <IST> file has been passed into the import method,
						// otherwise, ignore the Import
						// NOTE: You do NOT want to pass in hundreds of alien files just for
						// the sake of determining whether or not there is <IST> to import.
						// Passing in alien files will just degrade drag & drop performance.
						foreach ( string file in files )
						{
							if ( node.Device.CanImport( file ) )
							{
								if ( MessageBox.Show( this, 
										string.Format("Import settings from {0} to {1}?", file, target.Name ),
										"Confirm import", 
										MessageBoxButtons.YesNo ) 
										== DialogResult.Yes )
								{
									node.Device.Import( file );
								}
								break;
							}
						}
					}
				}

			}
		}

		private void listView1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			Point pt				=	listView1.PointToClient( new Point( e.X, e.Y ) );
			ListViewItem target		=	listView1.GetItemAt( pt.X, pt.Y );
			// Dropping on a group item moves into that group. Over anything else, a move is
			// allowed only when a group or the root is shown. Otherwise the effect keeps the
			// default it arrived with.
			if ( target != null && target.Tag is DeviceGroupNode )
			{
				e.Effect				=	DragDropEffects.Move;
			}
			else
			{
				if ( _currentNode is DeviceGroupNode || _currentNode is DeviceRootNode )
				{
					e.Effect			=	DragDropEffects.Move;
				}
			}
		}

		#region *** Not used ***
		private void listView1_QueryContinueDrag (object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{

		}
		#endregion
		#region *** GiveFeedback ***
		private void listView1_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
		}
		#endregion
		#endregion

		#region *** KeyDown ***
		private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Each selected device is confirmed and removed on its own. Selected groups and other
			// items are left alone.
			if ( e.KeyCode == Keys.Delete && listView1.SelectedItems.Count > 0 )
			{
				foreach ( ListViewItem item in listView1.SelectedItems )
				{
					if( item.Tag is DeviceNodeBase )
					{
						DeviceNodeBase nodebase	=	(DeviceNodeBase)item.Tag;
						if ( nodebase is DeviceNode && 
							MessageBox.Show( this, string.Format(Globals.GetString("QuabedorListView_KeyDown_AreYouSureToDelete") + @" {0}?", nodebase.Name), "Confirm", MessageBoxButtons.YesNo ) == DialogResult.Yes )
							Application.Instance.DeviceSystem.RemoveDevice( (DeviceNode)nodebase );
					}
				}
			}
		}
		#endregion

		private void listView1_Resize(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the inner list view covering the whole control.
		/// </summary>
		private void QuabedorListview_Resize(object sender, EventArgs e)
		{
			try
			{
				listView1.BeginUpdate();
				listView1.Left			=	0;
				listView1.Top			=	0;
				listView1.Width			=	this.Width;
				listView1.Height		=	this.Height;
			}
			finally
			{
				listView1.EndUpdate();
			}
		}

		#endregion
		#endregion
		#endregion

		#region  *** Clipboard ***
		/// <summary>
		/// Places the selection on the clipboard in the same two formats as a drag: node keys under
		/// DATAFORMAT, and exported device files as FileDrop.
		/// </summary>
		internal bool DataToClipboard()
		{
			if ( listView1.SelectedItems.Count == 0 )
				return false;

			SelectionData selection			=	new SelectionData();
			ArrayList files					=	new ArrayList();
			DeviceNodeBase node				=	null;
			int i							=	0;
			IDataObject data				=	new DataObject();

			//Store all the id of the selected items
			foreach ( ListViewItem listItem in listView1.SelectedItems )
			{
				node			=	listItem.Tag as DeviceNodeBase;

				if ( node != null && node is DeviceNode || node is DeviceGroupNode )
				{
					selection.Add( "key" + i.ToString(), node.Id );
					i ++;
					//if it is a device keep the exported file path
					if ( node is DeviceNode )
					{
						DeviceNode dnode		=	(DeviceNode)node;

						if( dnode.Device.CanExport() )
							files.Add( dnode.Device.Export() );
					}
				}
			}
			data.SetData( DATAFORMAT, selection.GetObjectData() );
			data.SetData( DataFormats.FileDrop, files.ToArray(typeof(string)) );
			Clipboard.SetDataObject( data );
			return false;
		}
		internal bool CanCopy()
		{
			return false;
		}
		/// <summary>
		/// True only when every selected item is an exportable device or a group other than the
		/// root.
		/// </summary>
		internal bool CanMove()
		{
			if ( listView1.SelectedItems.Count > 0 )
			{
				foreach ( ListViewItem lvItem in listView1.SelectedItems )
				{
					if ( lvItem.Tag is DeviceNode )
					{
						DeviceNode node		=	(DeviceNode)lvItem.Tag;
						if ( !node.Device.CanExport() )
							return false;
					}
					else if ( lvItem.Tag is DeviceGroupNode && !(lvItem.Tag is DeviceRootNode) )
					{
					}
					else
						return false;
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// With exactly one item selected, a paste is possible onto a device or group. Otherwise it
		/// is possible only when a group is shown.
		/// </summary>
		internal bool CanPaste()
		{
			ListViewItem item =	null;

			//Check if there is any selection on the listview
			if ( listView1.SelectedItems.Count == 1 )
			{
				item			=	listView1.SelectedItems[0];
			}
			else
			{
				//Check if the selection is on the TreeView itself
				if ( _currentNode is DeviceGroupNode )
				{
					return true;
				}
				return false;
			}

			if ( item.Tag is DeviceNode )
			{
				return true;
			}
			else if ( item.Tag is DeviceGroupNode || item.Tag is DeviceRootNode )
			{
				return true;
			}		
            return false;
		}

		#region *** Clipboard ***
		internal void Paste()
		{   
			// With nothing selected, paste goes into the group shown.
			if ( listView1.SelectedItems.Count == 0 && !( _currentNode is DeviceGroupNode ) )
				return;
			SelectionData selection				=	null;
			string[] files						=	null;

			//if there is an appropriate data in the IDataObject proceed to move
			IDataObject data					=	Clipboard.GetDataObject();
			if ( data.GetDataPresent( DATAFORMAT ) )
			{
				//Retrieve the selection object
				selection			=	new SelectionData( (string)data.GetData( DATAFORMAT ) );
			}
			else if ( data.GetDataPresent( DataFormats.FileDrop ) )
			{
				files				=	(string[])data.GetData( DataFormats.FileDrop );
			}

		
			ListViewItem dest		=	listView1.SelectedItems.Count > 0 ? listView1.SelectedItems[0] : null;

			// If the destination item been selected
			DeviceNodeBase target	=	null;
			// The first selected item is the paste target. The current group is the target when
			// nothing is selected or that item's Tag is not a node.
			if ( dest != null && dest.Tag is DeviceNodeBase )
				target				=	(DeviceNodeBase)dest.Tag;
			else if ( _currentNode != null && _currentNode is DeviceGroupNode )
				target				=	(DeviceNodeBase)_currentNode;

			// If the target is a group or root node and if the move occured on the treeview
			if ( target != null )
			{
				if ( selection != null )
				{
					for ( int i = 0; i < selection.Count; i ++ )
					{
						//Retrieve the source node from the current DeviceSystem
						DeviceNodeBase source		=	Application.Instance.DeviceSystem.GetNodeByKey( selection["key" + i.ToString()] );

						// If the target and source is the same, don't do anything
						if ( source == target )
							return;

						if ( target is DeviceGroupNode && !( source is DeviceRootNode ) )
						{
								DeviceGroupNode groupnode	=	(DeviceGroupNode)target;
								// If it is moved to a group
								if ( source.Id != groupnode.Id )
									source.Relocate( groupnode.Nodes );
						}
						else 
						{
							if ( target is DeviceNode && source is DeviceNode )
							{
								if( data.GetDataPresent( DataFormats.FileDrop ) )
									files			=	(string[])data.GetData( DataFormats.FileDrop );
								else
									throw new ApplicationException( "No FileDrop data" );

								// The same device-to-device settings transfer as DragDrop, driven
								// by the clipboard's FileDrop paths.
								DeviceNode snode	=	(DeviceNode)dest.Tag;
								foreach ( string file in files )
								{
									if ( snode.Device.CanImport( file ) )
									{
										string message	=	string.Format( Globals.GetString( "QuabedorListView_Paste_Import_TransferSettingsFrom" ) + @" {1} " + Globals.GetString( "QuabedorListView_Paste_Import_TransferSettingsTo" ) + " {0}?", ((DeviceNode)target).Name, ((DeviceNode)source).Name );
										string answer	=	Quabedor.Shared.CustomMessageBox2.ShowBox( this, message, Globals.GetString( "General_String_Warning" ), "info", Globals.GetString( "MsgBox_Button_Yes" ), Globals.GetString( "MsgBox_Button_No" ) );
										if ( answer == "1" )
										snode.Device.Import( file );
										break;
									}
								}
							}
							else if ( target is DeviceRootNode && !( source is DeviceRootNode ) )
							{

									DeviceRootNode rootnode	=	(DeviceRootNode)target;

									// If it is moved to a group
									if ( source.Id != rootnode.Id )
										source.Relocate( rootnode.Nodes );
							}
						}
					}
				}
				else if ( files != null )
				{
					// Try to get the List of filename of the file (we expect .ist file)
					if ( target is DeviceRootNode )
					{
						// Call the Import method to process the files
						Application.Instance.DeviceSystem.Import( files );
					}
					else if ( target is DeviceGroupNode )
					{
						Application.Instance.DeviceSystem.Import( files );
					}
					else if ( target is DeviceNode ) //import from a folder to a printer
					{
						DeviceNode node	=	(DeviceNode)target;

						// Make sure that a proper <IST> file has been passed into the import method,
						// otherwise, ignore the Import
						// NOTE: You do NOT want to pass in hundreds of alien files just for
						// the sake of determining whether or not there is <IST> to import.
						// Passing in alien files will just degrade drag & drop performance.
						foreach ( string file in files )
						{
							if ( node.Device.CanImport( file ) )
							{
								if ( MessageBox.Show( this, 
									string.Format(Globals.GetString("QuabedorListView_Paste_ImportSettingsFrom") + @" {0} " + Globals.GetString("QuabedorListView_Paste_Import_TransferSettingsTo")+ " {1}?", file, target.Name ),
									Globals.GetString("QuabedorListView_Paste_ConfirmImport"), 
									MessageBoxButtons.YesNo ) 
									== DialogResult.Yes )
								{
									node.Device.Import( file );
								}
								break;
							}
						}
					}
				}
			}
		}
		#endregion
		#endregion
		#region *** New Folder ***

		/// <summary>
		/// The single Name column used for groups and for empty views, 150 pixels wide.
		/// </summary>
		private void UpdateHeaders()
		{

				listView1.Columns.Clear();

				ColumnHeader nextColumn = new ColumnHeader();

					nextColumn.Text = Globals.GetString( "General_String_Name" );
				nextColumn.Width = 150;
				listView1.Columns.Add( nextColumn );

		}
		#endregion
	}
}
