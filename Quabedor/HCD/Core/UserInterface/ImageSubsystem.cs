/*
 * Presents the printer's images as a list node in the user interface and handles adding and
 * removing them. The constructor reads the device's user configuration resources and creates one
 * child item per Image resource. The Add Image tool opens a creation dialog, and each item's
 * Remove tool calls back into RemoveImage. Removal edits the resource collection inside a batch
 * update and rewrites the alias file for the active command language. It finishes by calling
 * Accept on the device.
 */
using System.Text.RegularExpressions;

using Quabedor.Shared;

using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Configuration.Resource;
using Image = Quabedor.HCD.Core.Configuration.Resource.Image;
using Quabedor.HCD.Core.Device;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.UserInterface
{
	public class ImageSubsystem : List 
	{
		#region Private Privates
		private Icons _icons;
		private ResourceCol _resources;
		private HcdDevice _device;
		private Image _relatedItem;
		/// <summary>
		/// Named groups pull the id, name and image fields out of one alias line, e.g.
		/// &lt;ID&gt;3&lt;NAME&gt;Logo&lt;IMAGE&gt;LOGO.PCX gives image LOGO.PCX; only the image
		/// group is read. The XSIM pattern is the same without the NAME field.
		/// </summary>
		private string ESCPPattern = @"<ID>(?<id>.*)<NAME>(?<name>.*)<IMAGE>(?<image>.*)";
		private string XSIMPattern = @"<ID>(?<id>.*)<IMAGE>(?<image>.*)";
		#endregion
		#region Public Methods

		public string Description
		{
			get
			{
				return AppCfg.Globals.GetString("MainPage_TreeList_Images");
			}
		}

		public string Text
		{
			get
			{
				return AppCfg.Globals.GetString("MainPage_TreeList_Images");
			}
		}

		public ItemHeaders ItemHeaders 
		{
			get{return new ItemHeaders(new string[]{"Description"});}
		}

		/// <summary>
		/// Only the Description header yields a value; any other header, null included, returns an
		/// empty string.
		/// </summary>
		public string GetValue(string header) 
		{
			switch(header)
			{
				case "Description":
					return Description;
			}
			return "";
		}
		#endregion
		#region Constructor
		/// <summary>
		/// The device must be an HcdDevice, otherwise the cast throws InvalidCastException;
		/// _resources is taken from the device before BuildList so the children reflect the current
		/// user configuration.
		/// </summary>
		public ImageSubsystem(IDevice device) : base("images","Images","Printer images")
		{
			_device                = (HcdDevice)device;
			base.ItemHeaders       = new ItemHeaders(new string[]{"File Name", "Image Type","Size","Status"});
			AddValue("File Name"   , Description);
			AddValue("Size"        ,"");
			AddValue("Status"      ,Description);
			AddValue("Type"        ,this.Name);
			_icons                 = IconStore.ImagesIcons;
			_resources             = ((HcdDevice)device).UserConfig.Resources;
			BuildList(_resources);
			Sort();
			AddUiElement(new Tool("AddImage", "Add Image", "Add new Image.", new UiElementExecute(ContextMenu_AddImage)));
		}
		/// <summary>
		/// Resources that are not Image are skipped. Images already flagged RemoveFromPrinter still
		/// get an item, but its constructor leaves it without headers, values, icons or a remove
		/// tool.
		/// </summary>
		private void BuildList(ResourceCol resources)
		{
			ImageSSItem newItem;
			/* Create tree with all the items */
			foreach (ResourceBase rs in resources)
			{
				if (rs is Image)
				{
					newItem= new ImageSSItem((Image) rs, this);
					AddUiElement(newItem);
				}
			}
		}

		private void Sort()
		{
		}

		public override Icons Icons
		{
			get{return _icons;}
		}

		/// <summary>
		/// The dialog is disposed as soon as OnShowForm returns, so any use of the form must be
		/// finished within that call.
		/// </summary>
		public void ContextMenu_AddImage(object sender)
		{
			DlgCreateImage dlg        = new DlgCreateImage(_device, _resources);
			_device.OnShowForm(sender,new ShowFormEventArgs(dlg));
			dlg.Dispose();
		}

		/// <summary>
		/// Both branches remove the image by ID; only an image whose Location is not Pending is
		/// first flagged RemoveFromPrinter.
		/// </summary>
		private void RemoveImage(Image image)
		{
			_resources.BeginBatchUpdate();
			if (image.Location != "Pending")
			{
				image.RemoveFromPrinter=true;
				_device.UserConfig.Resources.RemoveByID(image.GetID());
			}
			else
			{
				_device.UserConfig.Resources.RemoveByID(image.GetID());
			}
		
			// When the printer also holds a copy, a zero-size Image with the same name, path and
			// location is added back flagged RemoveFromPrinter, so the collection keeps an entry
			// marking the printer copy for deletion.
			if (image.HavePrinterSideInfo)
			{
				Image rsI    = new Image(image.Name, image.Path, 0, image.Location);
				rsI.RemoveFromPrinter = true;
				_device.UserConfig.Resources.Add(rsI);
			}

			// now determine if the alias file needs to be dropped
			string strAlias = "";
			bool needRemoved = false;
			// The command language comes from parallel arrays: the parameter's Value is found in
			// Positions and the same index is read from EnumeratedFieldValues. If Value is not in
			// Positions, IndexOf gives -1 and the array access throws.
			string cmdLang = ((Configuration.Parameter.EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.PrinterCommandLanguage)]).Value;
			int cmdLangIndex = System.Array.IndexOf(((Configuration.Parameter.EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.PrinterCommandLanguage)]).Positions,cmdLang);
			string cmdLangValue = ((Configuration.Parameter.EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.PrinterCommandLanguage)]).EnumeratedFieldValues[cmdLangIndex];
			
			// Matching is case-insensitive through ToUpper; any language other than ESCP or XSIM
			// leaves the alias files untouched.
			if (cmdLangValue.ToUpper() == "ESCP")
			{
				if (System.IO.File.Exists(_device.ESCPImageAliasFileName))
				{
					string newAlias = "";
					Match regexMatch;
					string tmpImage;
					string[] aliasLines = System.IO.File.ReadAllLines(_device.ESCPImageAliasFileName);
					// Blank lines are dropped, and every other line is kept unless its image group
					// equals image.Name exactly, case included. A line that does not match the
					// pattern leaves tmpImage empty and so is kept. Kept lines are rejoined with
					// CRLF.
					foreach (string line in aliasLines)
					{
						if (line.Trim() != "")
						{
							regexMatch = Regex.Match(line,ESCPPattern);
							tmpImage ="";
							if (regexMatch.Success)
							{
								tmpImage = regexMatch.Groups["image"].Value;
							}
							if (image.Name != tmpImage)
							{
								newAlias = newAlias +line +"\r\n";
							}
						}
					}
					// If no line survives, the alias file is deleted and its printer-side name
					// recorded so the matching Alias resource is flagged below.
					if (newAlias == "")
					{
						System.IO.File.Delete(_device.ESCPImageAliasFileName);
						strAlias = "ESCPIMG.ALS";
						needRemoved = true;
					}
					else
					{
						System.IO.File.WriteAllText(_device.ESCPImageAliasFileName,newAlias);
					}
				}
			}
			else if (cmdLangValue.ToUpper() == "XSIM")
			{
				if (System.IO.File.Exists(_device.XSimImageAliasFileName))
				{
					string newAlias = "";
					Match regexMatch;
					string tmpImage;
					string[] aliasLines = System.IO.File.ReadAllLines(_device.XSimImageAliasFileName);
					foreach (string line in aliasLines)
					{
						if (line.Trim() != "")
						{
							regexMatch = Regex.Match(line,XSIMPattern);
							tmpImage ="";
							if (regexMatch.Success)
							{
								tmpImage = regexMatch.Groups["image"].Value;
							}
							if (image.Name != tmpImage)
							{
								newAlias = newAlias +line +"\r\n";
							}
						}
					}
					if (newAlias == "")
					{
						System.IO.File.Delete(_device.XSimImageAliasFileName);
						strAlias = "XSIMIMG.ALS";
						needRemoved = true;
					}
					else
					{
						System.IO.File.WriteAllText(_device.XSimImageAliasFileName,newAlias);
					}
				}
			}
			// strAlias and needRemoved are only set together, so this runs exactly when an alias
			// file was deleted; every Alias resource with that name is flagged RemoveFromPrinter.
			if (strAlias !="")
			{
				if (needRemoved)
				{
					 foreach (ResourceBase rs in _device.UserConfig.Resources)
					{
						if ((rs is Alias) && (rs.Name==strAlias))
						{
							((Alias)rs).RemoveFromPrinter=true;
						}

					}
				}
			}

			// The batch is closed before Accept, so the device accepts the completed set of
			// changes.
			_resources.EndBatchUpdate();
			_device.Accept();
			
		}
		#endregion
		public class ImageSSItem :ListItem
		{			
			#region Private Privates
			private Icons _icons;
			private Image _relatedItem;
			private ImageSubsystem _subsystem;
			#endregion
			#region Constructor
			public ImageSSItem (Image image, ImageSubsystem subsystem) : base(image.Name, image.Text ,"File Name" ) 
			{
				_subsystem=subsystem;
				_relatedItem = image;
				string imgStatus;

				if(!_relatedItem.RemoveFromPrinter)
				{
					ItemHeaders = new ItemHeaders(new string[]{"Name","Image Type","Size (KB)","Status"});

					ItemHeaders.Type = "Image";
					ItemHeaders.Columns[0].Width = 90;
					ItemHeaders.Columns[1].Width = 90;
					ItemHeaders.Columns[2].Width = 90;
					ItemHeaders.Columns[3].Width = 100;
					AddValue("Name",_relatedItem.Aliasname);
					AddValue("Image Type",_relatedItem.Type);
					// Size is shown in whole kilobytes by integer division with a floor of 1: 500
					// bytes shows 1, 1024 shows 1, 2500 shows 2.
					if (_relatedItem.Size <= 1024)
					{
						AddValue("Size (KB)","1");
					}
					else
					{
						AddValue("Size (KB)",(_relatedItem.Size / 1024).ToString());
					}
					imgStatus = "";
				
					// Resident, Non Resident and Pending map to localized status strings; any
					// other Location leaves Status empty. Resident images get no Remove tool.
					if(_relatedItem.Location=="Resident")
					{
						imgStatus=AppCfg.Globals.GetString("FontImageStatus_List_Internal").ToString();
				
					}
					else if(_relatedItem.Location=="Non Resident")
					{
						imgStatus=AppCfg.Globals.GetString("FontImageStatus_List_Downloaded").ToString();
					
					}
					else if(_relatedItem.Location=="Pending")
					{
						imgStatus=AppCfg.Globals.GetString("FontImageStatus_List_Pending").ToString();
					}
					AddValue("Status",imgStatus);
					_icons                       = IconStore.ImageIcons;
					/* Build context menu */
					if(_relatedItem.Location  != "Resident")
						AddUiElement(new Tool("RemoveImage", "Remove", "Remove current Image.", new UiElementExecute(ContextMenu_RemoveImage)));
				}
			}
			#endregion
			
			public override Icons Icons
			{
				get{return _icons;}
			}

			public void ContextMenu_RemoveImage(object sender)
			{
				_subsystem.RemoveImage(_relatedItem);
			}
		}
	}
}
