/*
 * Builds the printer font list for an ESCP device and handles adding and removing fonts. The
 * constructor reads the device's resource collection once and turns each downloaded and resident
 * Font into a FontSSItem. Each item that allows removal calls back into ContextMenu_RemoveFont on
 * its owning list. Both edit paths change the shared collection between BeginBatchUpdate and
 * EndBatchUpdate and then call the device's Accept. The firmware version text decides which fonts
 * may be removed and whether removal warns about resources that have no source.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions ;
using Quabedor.Shared;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Resource;
using Quabedor.ESCP.Core.Device;

namespace Quabedor.ESCP.Core.UserInterface
{

	public class FontSubsystem : List
	{
		private Icons	_icons;
        /// <summary>
        /// This is the same collection as the device's UserConfig.Resources. Batches are opened on
        /// this field, while the edits go through the device path.
        /// </summary>
        private ResourceCol _resources;
        private ESCPDevice _device;

		/// <summary>
		/// The device must be an ESCPDevice. The list's own values come first, then the font items
		/// from BuildList, and last the Add Font tool.
		/// </summary>
		public FontSubsystem(IDevice device) : base("fonts", "Fonts", "Printer fonts")
		{
            this._device = (ESCPDevice)device;

			this.ItemHeaders = new ItemHeaders(new string[] { "Description"});
			this.AddValue("Name", this.Text);
			this.AddValue("Description", this.Description);
			_icons		  = IconStore.FontsIcons;

            _resources = ((ESCPDevice)(device)).UserConfig.Resources;

			BuildList(_resources);
			Sort();

            this.AddUiElement(new Quabedor.Fingerprint.Core.Tool("AddFont", "Add Font...", "Add new Font.", new Quabedor.Shared.UiElementExecute(ContextMenu_AddFont)));

		}

		/// <summary>
		/// The first loop adds changed fonts other than those marked REMOVE, the second adds
		/// RESIDENT fonts, which can never be removed.
		/// </summary>
		private void BuildList(Quabedor.ESCP.Core.Configuration.Resource.ResourceCol resources)
		{
			bool limitDLFonts = true;
			// Captures the first run of digits with dot-separated parts. For firmware "V11.2.5" it
			// yields "11.2.5", which gives Major 11 and Minor 2 and clears limitDLFonts. A lone
			// number such as "12" makes Version throw; the empty catch swallows that and the limit
			// stays on.
			Regex regex = new Regex(@"(\d+(?:\.\d+(?:\.\d+)*)*)");
			Match versionMatch = regex.Match(this._device.DeviceInfo.Firmware);
			if (versionMatch.Success)
			{
				try
				{
					Version currentVersion = new Version(versionMatch.Groups[1].Value);
					if ((currentVersion.Major == 11 && currentVersion.Minor < 3))
					{
						// we will decide in the item constructor whether or not to give the user
						// the ability to removed off printer fonts
						limitDLFonts = false;
					}
				}
				catch{}
			}

            // do the non-service fonts first
            foreach (Quabedor.ESCP.Core.Configuration.Resource.ResourceBase item in resources)
			{
				if ((item as Quabedor.ESCP.Core.Configuration.Resource.Font) != null && item.ResourceStatus != ResourceBase.ResourceState.RESIDENT && item.ResourceStatus != ResourceBase.ResourceState.REMOVE)
				{
					// Removal is offered when the limit is on or the font is only pending install.
					// On firmware 11.0 to 11.2, installed download fonts therefore get no remove
					// tool.
					FontSSItem i = new FontSubsystem.FontSSItem((Quabedor.ESCP.Core.Configuration.Resource.Font)item, this, limitDLFonts || item.ResourceStatus == ResourceBase.ResourceState.NOTINSTALLED);
					this.AddUiElement(i);
				}
			}
            
            // do the service fonts second
            foreach (Quabedor.ESCP.Core.Configuration.Resource.ResourceBase item in resources)
			{
				// Resident fonts are listed after all others and never get a remove tool.
				if ((item as Quabedor.ESCP.Core.Configuration.Resource.Font) != null && item.ResourceStatus == ResourceBase.ResourceState.RESIDENT)
				{
                    FontSSItem i = new FontSubsystem.FontSSItem((Quabedor.ESCP.Core.Configuration.Resource.Font)item, this, false);
					this.AddUiElement(i);
				}
			}
		}
        		
		private void Sort()
		{
		}

		public override Icons Icons
		{
			get
			{
				return _icons;
			}
		}

        
		/// <summary>
		/// Reads the chosen file's font header and refuses any font that clashes with a resident
		/// font. A clash with a download font not already marked REMOVE needs the user's Yes. After
		/// that, every entry with that ID is removed before the new font is added.
		/// </summary>
		public void ContextMenu_AddFont(object sender)
		{
			// show open file dialog
			using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
			{
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "font files (*.fon)|*.fon|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = new System.IO.FileInfo(openFileDialog1.FileName).Name;
				Quabedor.ESCP.Core.Configuration.Resource.Font.FontHeader fontHeader = Quabedor.ESCP.Core.Configuration.Resource.Font.GetFontHeader(openFileDialog1.FileName);
				if (this._device.UserConfig.Resources.ResidentFontExists(fontHeader))
				{
					string message = "The font name \"{0}\" or short name \"{1}({2})\" can not be used.  It is already used by a resident font on the printer.";
					// The short name is shown twice, as its text and as its integer value.
					MessageBox.Show(string.Format(message, fontHeader.Name, fontHeader.CharName.ToString(), ((int)fontHeader.CharName).ToString()), "Error");
					return;
				}

				if (this._device.UserConfig.Resources.DownloadFontExists(fontHeader))
				{
					if(this._device.UserConfig.Resources.GetItem(fontHeader.GetID()).ResourceStatus != ResourceBase.ResourceState.REMOVE)
					{
						string message = "The font name \"{0}\" or short name \"{1}({2})\" is already in use by a download font on the printer.  Override existing font on the printer?";
						string messageString = string.Format(message, fontHeader.Name, fontHeader.CharName.ToString(), ((int)fontHeader.CharName).ToString());
						if (System.Windows.Forms.MessageBox.Show(messageString, "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
						{
							//get out of do not want to overwrite return
							return;
						}
					}
                    //if we are removing the font and we got this far the font must have been removed at some point so rather delete all versions with this id
                    this._resources.BeginBatchUpdate();
					this._device.UserConfig.Resources.RemoveByID(fontHeader.GetID());
                    this._resources.EndBatchUpdate();
				}

                this._resources.BeginBatchUpdate();
                // The new entry keeps the chosen file's full path and starts as NOTINSTALLED, so
                // its list item always offers removal.
                this._device.UserConfig.Resources.Add(new Quabedor.ESCP.Core.Configuration.Resource.Font(fontHeader.Name, fontHeader.CharName, fontHeader.Description, openFileDialog1.FileName, ResourceBase.ResourceState.NOTINSTALLED));
                this._resources.EndBatchUpdate();
			}
			}
			// Reached after a cancelled dialog or a completed add, but skipped by the early
			// returns above.
			this._device.Accept();
		}
		public void ContextMenu_RemoveFont(Quabedor.ESCP.Core.Configuration.Resource.Font font)
		{
            // A font not yet on the printer is simply dropped from the collection by ID, with no
            // firmware check or warning.
            if (font.ResourceStatus == ResourceBase.ResourceState.NOTINSTALLED)
            {
                this._resources.BeginBatchUpdate();
                this._device.UserConfig.Resources.RemoveByID(font.GetID());
                this._resources.EndBatchUpdate();
                this._device.Accept();
                return;
            }
            bool needToWarn = true;
			
			ArrayList fontsToRemove = new ArrayList();
			fontsToRemove.Add(font);
			Version version;
			try
			{
				// Firmware "11.2" parses below 11.3, so the warning path runs, while "11.3" or
				// later skips it. A match with a non-numeric part, such as "11.2.b", makes Version
				// throw, and the method returns without removing anything. No match at all leaves
				// the warning on.
				Regex regex = new Regex(@"\d+\.\d+(?:\.\w+)*");
				Match match = regex.Match(this._device.DeviceInfo.GetFirmware());
				if (match.Success)
				{
					version = new Version(match.Value);
					if (version >= new Version("11.3"))
					{
						needToWarn = false;
					}
				}
			}
			catch
			{
				return;
			}
			if (needToWarn)
			{
				string warningString = string.Empty;
				warningString += font.Name;
                // Collects every other INSTALLED resource with no available source, images as well
                // as fonts, since the message below says these go too.
                foreach (ResourceBase value in this._resources)
                {
                    if ((value.ResourceStatus == ResourceBase.ResourceState.INSTALLED) && (!value.SourceAvailable) && (value.Name != font.Name))
                    {
                        if (warningString.Length > 0)
                        {
                            warningString += ", ";
                        }
                        // This is checked before each add, with the chosen font already counted,
                        // so a line break comes before the 6th, 11th and later names.
                        if (fontsToRemove.Count % 5 == 0)
                        {
                            warningString += "\n";
                        }
                        fontsToRemove.Add(value);
                        warningString += value.Name;
                    }
                }
				// The prompt appears only when something besides the chosen font would be
				// affected; No returns with nothing changed.
				if (fontsToRemove.Count > 1)
				{
					string displayString = "Removing a single font/graphic forces the removal of" +
						"\nall downloaded fonts/graphics that have no source." +
						"\nThe following font(s)/graphic(s) have no source and will be removed:" +
						"\n\n" + warningString + "\n\nPress 'Yes' to remove the above font(s)/graphic(s)." +
						"\nPress 'No' to continue.";
					if (System.Windows.Forms.MessageBox.Show(displayString, "Removing fonts and graphics", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
					{
						//get out
						return;
					}

				}
			}
            this._resources.BeginBatchUpdate();
			//do the removal
			foreach (object item in fontsToRemove)
			{
				// The id is a string hash of the type prefix, short name and name. An item that is
				// neither a Font nor an Image keeps an empty id.
				string id = string.Empty;
				if (item is Quabedor.ESCP.Core.Configuration.Resource.Font)
				{
					id = ("Font" + ((Quabedor.ESCP.Core.Configuration.Resource.ResourceBase)item).ShortName + ((Quabedor.ESCP.Core.Configuration.Resource.ResourceBase)item).Name).GetHashCode().ToString();
				}
				else if (item is Quabedor.ESCP.Core.Configuration.Resource.Image)
				{
					id = ("Image" + ((Quabedor.ESCP.Core.Configuration.Resource.ResourceBase)item).ShortName + ((Quabedor.ESCP.Core.Configuration.Resource.ResourceBase)item).Name).GetHashCode().ToString();
				}
				// The chosen font and every item without a source are marked REMOVE; anything else
				// falls back to NOTINSTALLED.
				if(((Quabedor.ESCP.Core.Configuration.Resource.ResourceBase)item).Name == font.Name || !((Quabedor.ESCP.Core.Configuration.Resource.ResourceBase)item).SourceAvailable)
					this._device.UserConfig.Resources.ChangeItemState(id, ResourceBase.ResourceState.REMOVE);
				else
					this._device.UserConfig.Resources.ChangeItemState(id, ResourceBase.ResourceState.NOTINSTALLED);

			}
            this._resources.EndBatchUpdate();
			this._device.Accept();
		}

		public class FontSSItem : ListItem
		{
			

			private Icons _icons;
            private Quabedor.ESCP.Core.Configuration.Resource.Font _relatedItem;
            private FontSubsystem _subsystem;

            /// <summary>
            /// allowReomve decides whether the item gets a Remove tool. The columns are 70, 50, 140
            /// and 125 wide, and the name column is 75.
            /// </summary>
            public FontSSItem(Quabedor.ESCP.Core.Configuration.Resource.Font font, FontSubsystem subsystem, bool allowReomve)
				: base(font.Name, font.Name, font.Description)
			{
                this._subsystem = subsystem;
                this._relatedItem = font;
				this.ItemHeaders = new ItemHeaders(new string[] { "Short name", "Size", "Description", "Source" },new int[] { 70, 50, 140, 125 });
				this.ItemHeaders.FirstHeaderWidth = 75;
				// The name column is headed by the list's type (as the HCD lists do).
				this.ItemHeaders.Type = "Font";
				this.AddValue("Short name", string.Format("{0} ({1})", font.ShortName.ToString(), ((byte)font.ShortName).ToString("x")));
				if(font.ResourceStatus == ResourceBase.ResourceState.RESIDENT) {
					this.AddValue("Size", "");
				}
				else if(font.Size >= 1048576)
				{
					this.AddValue("Size", string.Format("{0} MB", ((double)(font.Size / 1048576.00)).ToString("0.0")));
				}
				else if(font.Size > 0)
				{
					this.AddValue("Size", string.Format("{0} KB", ((double)(font.Size / 1024.00)).ToString("0.0")));
				}
				else if(font.SourcePath.Length == 0)
				{
					this.AddValue("Size", "N/A");
				}

                // The resident check comes before the source check, so resident fonts never show a
                // path.
                if (font.ResourceStatus == ResourceBase.ResourceState.RESIDENT)
                {
                    this.AddValue("Source", "Resident on printer");
                }
                else if (!font.SourceAvailable)
				{
					this.AddValue("Source", "Not available");
				}
				else
				{	
					this.AddValue("Source", font.SourcePath);
				}
				this.AddValue("Description", this.Description);
				_icons = IconStore.FontIcons;

                if (allowReomve)
                {
                    this.AddUiElement(new Quabedor.Fingerprint.Core.Tool("RemoveFont", "Removes current Font...", "Remove current Font.", new Quabedor.Shared.UiElementExecute(ContextMenu_RemoveFont)));
                }
			}

			public override Icons Icons
			{
				get
				{
					return _icons;
				}
			}

			/// <summary>
			/// Forwards to the owning list with this item's font, so the list's removal rules
			/// apply.
			/// </summary>
			public void ContextMenu_RemoveFont(object sender)
			{
                _subsystem.ContextMenu_RemoveFont(_relatedItem);
			}

		}
    }
}
