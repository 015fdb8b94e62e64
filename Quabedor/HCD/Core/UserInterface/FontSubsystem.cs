/*
 * Builds the fonts branch of a device tree list and carries out font removal, including cleanup of
 * the per-language alias files. FontSubsystem is the list node. Its constructors choose column
 * headers by device version and location, then BuildList wraps each Font resource from the
 * device's UserConfig.Resources in a FontSSItem. Each FontSSItem picks its own columns, icon,
 * context tools and status from the printer command language, the device version and the font's
 * location. Removal goes through FontSubsystem.RemoveFont, which edits the shared resource
 * collection inside a batch update, rewrites or deletes alias files on disk, queues alias removals
 * and finally calls the device's Accept.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Device;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Configuration.Resource;
using File = System.IO.File;

namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// List node for fonts. Every item it adds wraps a Font resource, and the removal logic reads
	/// and writes the same device resource collection that the items were built from.
	/// </summary>
	public class FontSubsystem : List
	{
		/// <summary>
		/// Icon set returned by Icons. Only the one-argument constructor assigns it, so it stays
		/// null for a node made directly with the four-argument constructor.
		/// </summary>
		Icons              _icons;
		/// <summary>
		/// The device's user resource collection, taken from UserConfig.Resources and shared with
		/// the add-font dialog and with RemoveFont, which brackets its edits with this object's
		/// batch calls. It stays null when a version 5 or later device is built with location Root.
		/// </summary>
		ResourceCol        _resources;

		/// <summary>
		/// Device this node belongs to. The constructor casts the IDevice to HcdDevice, so any
		/// other device type throws InvalidCastException there. Nested items reach it through their
		/// subsystem.
		/// </summary>
		HcdDevice          _device;

		Font               _relatedItem;
        FontSubsystem      _subsystem;
        /// <summary>
        /// Parses one IPL alias line. The tags must appear in this order. The greedy groups make
        /// each value run to the last occurrence of the following tag, and the pattern is not
        /// anchored, so any text before the first &lt;ID&gt; is ignored. RemoveFont reads the id
        /// and font groups.
        /// </summary>
        string IPLPattern   = "<ID>(?<id>.*)<FNTNAME>(?<fntName>.*)<SYSFONT>(?<font>.*)<POINT>(?<point>.*)<HEIGHT>(?<height>.*)<WIDTH>(?<width>.*)<X-OFFSET>(?<xoffset>.*)<Y-OFFSET>(?<yoffset>.*)";
        /// <summary>
        /// DALDEBEX needs a non-empty id and font, and SHEIGHT matches digits only, so malformed DALDEBEX
        /// lines fail to match and are treated as having no font.
        /// </summary>
        string DALDEBEXPattern  = @"<ID>(?<id>.+)<SYSFONT>(?<font>.+)<SIZE>(?<size>.*)<WIDTH>(?<width>.*)<SHEIGHT>(?<sheight>\d*)<CHARMAP>(?<charmap>.*)";
        /// <summary>
        /// ESCP alias line. Unlike the other formats it carries both an id and a name, and the code
        /// joins them as id/name to compare with a font's Aliasname.
        /// </summary>
        string ESCPPattern  = "<ID>(?<id>.*)<NAME>(?<name>.*)<FONT>(?<font>.*)<HEIGHT>(?<height>.*)<WIDTH>(?<width>.*)<SLANT>(?<slant>.*)<ENC>(?<enc>.*)<TYPE>(?<type>.*)";
        /// <summary>
        /// XSIM alias line, which is the ESCP layout without the &lt;NAME&gt; field. Any group may
        /// be empty.
        /// </summary>
        string XSIMPattern  = "<ID>(?<id>.*)<FONT>(?<font>.*)<HEIGHT>(?<height>.*)<WIDTH>(?<width>.*)<SLANT>(?<slant>.*)<ENC>(?<enc>.*)<TYPE>(?<type>.*)";
        /// <summary>
        /// CSIM alias line. The font group needs at least one character. Sheight takes only the
        /// digits right after &lt;SHEIGHT&gt;, and anything after them is ignored because the
        /// pattern is not anchored at the end.
        /// </summary>
        string CSIMPattern  = @"<ID>(?<id>.*)<SYSFONT>(?<font>.+)<HEIGHT>(?<height>.*)<WIDTH>(?<width>.*)<SHEIGHT>(?<sheight>\d*)";

		/// <summary>
		/// Description and Text return the same localized string. GetValue also uses Description
		/// for its only column.
		/// </summary>
		public string Description
		{
			get { return Globals.GetString("MainPage_TreeList_Fonts"); }
		}

		public string Text
		{
			get { return Globals.GetString("MainPage_TreeList_Fonts"); }
		}

		public bool      Enabled
		{
			get { return true; }
		}

		/// <summary>
		/// Returns a new one-column header set on each read. The constructors write
		/// base.ItemHeaders directly, not this property.
		/// </summary>
		public ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders("Description");
			}
		}

        /// <summary>
        /// Only the Description header has a value. Any other header, including null, returns an
        /// empty string.
        /// </summary>
        public string GetValue(string header)
        {

            switch (header)
            {
                case "Description":
                    return Description;
            }
            return "";
        }

		/// <summary>
		/// Root-level constructor: it passes location Root and then sets the folder icons. On a
		/// version 5 or later device, Root builds no headers, items or tools. On older devices the
		/// location is ignored and the full list is built.
		/// </summary>
		public FontSubsystem(IDevice device) : this(device, "fonts", "Fonts", "Root")
		{
			_icons = IconStore.FontsIcons;
		}

		/// <summary>
		/// On version 5 or later devices the location decides the content. Root adds nothing.
		/// Resident lists only resident fonts with a Type column and no tool. Any other value lists
		/// the non-resident fonts with an Add Font tool. Older devices ignore the location and list
		/// every font.
		/// </summary>
		public FontSubsystem(IDevice device, string name, string text, string location) : base(name, text, "Printer fonts")
		{
 			_device = (HcdDevice)device;

			// Version gate. The else branch keeps the single flat list used by older devices.
			if (_device.IsHCDVersion5_OrAbove())
			{
				if (location != "Root")
				{
					// Resident fonts get only a Type column, and this branch offers no Add Font
					// tool.
					if (location == "Resident")
					{
						base.ItemHeaders = new ItemHeaders("Type");
						base.ItemHeaders.Type = "Font";
						AddValue("Type", Name);
					}
					else
					{
						// Downloaded fonts use the Font ID / Language / Short Name layout when the
						// device enables new customer-downloaded fonts. Otherwise they use the
						// older name and size layout. Both layouts add the Add Font tool.
						if (_device.UseNewCustomerDownloadedFonts())
						{
                            base.ItemHeaders = new ItemHeaders("Font ID", "Language", "Short Name", "Type", "Status");
							base.ItemHeaders.Type = "Font";
                            AddValue("Font ID", "");
                            AddValue("Language", "");
                            AddValue("Short Name", "");
                            AddValue("Type", Name);
                            AddValue("Status", Description);
                            // The tool runs ContextMenu_AddFont, which opens the dialog with the
                            // generic type Font rather than with a particular font's name.
                            AddUiElement(new Tool("AddFont", "Add Font", "Add new Font.", new UiElementExecute(ContextMenu_AddFont)));
						}
						else
						{
                            base.ItemHeaders = new ItemHeaders("Font Name", "Type", "Size", "Status");
							AddValue("Font Name", Description);
							AddValue("Size", "");
                            AddValue("Type", Name);
                            AddValue("Status", Description);
							AddUiElement(new Tool("AddFont", "Add Font", "Add new Font.", new UiElementExecute(ContextMenu_AddFont)));
                        }
					}

                    // Items are built only after the headers exist. _device already holds this
                    // same device object.
                    _resources = ((HcdDevice)device).UserConfig.Resources;
					// Resident selects the resident-only filter in BuildList. Every other location
					// here selects the fonts not marked Resident.
					bool resident = location == "Resident";
					BuildList(_resources, resident);
					Sort();
				}
			}
			else
			{
                // Older devices list every Font resource under one node regardless of location,
                // and the Add Font tool is added after the items.
                base.ItemHeaders = new ItemHeaders("Font Name", "Type", "Size", "Status");
				AddValue("Font Name", Description);
				AddValue("Size", "");
			    AddValue("Status", Description);
			    AddValue("Type", Name);
				
				_resources = ((HcdDevice)device).UserConfig.Resources;
				BuildList(_resources);
				Sort();

				AddUiElement(new Tool("AddFont", "Add Font", "Add new Font.", new UiElementExecute(ContextMenu_AddFont)));
			}
		}

		/// <summary>
		/// Wraps every Font in the collection, whatever its location, and skips all other resource
		/// kinds. Items follow collection order.
		/// </summary>
		void BuildList(ResourceCol resources)
		{
			foreach (ResourceBase resource in resources)
			{
				if (resource is Font)
				{
					FontSSItem item = new FontSSItem((Font)resource, this);
					AddUiElement(item);
				}
			}
		}

		/// <summary>
		/// Same as the one-argument overload, but filtered on Location. Resident true keeps only
		/// fonts whose Location is exactly Resident. False keeps all the others, such as Non
		/// Resident and Pending. The comparison is case-sensitive.
		/// </summary>
		void BuildList(ResourceCol resources, bool resident)
		{
			foreach (ResourceBase resource in resources)
			{
				if (resource is Font)
				{
					if (resident)
					{
						if (resource.Location == "Resident")
						{
							FontSSItem item = new FontSSItem((Font)resource, this);
							AddUiElement(item);
						}
					}
						
					else if (resource.Location != "Resident")
					{

							FontSSItem item = new FontSSItem((Font)resource, this);
							AddUiElement(item);
                        
					}
				}
			}
		}

		void Sort()
		{
		}

		/// <summary>
		/// Returns the folder icons set by the one-argument constructor, or null otherwise.
		/// </summary>
		public override Icons Icons
		{
			get { return _icons; }
		}

		/// <summary>
		/// Opens the create-font dialog on the shared resource collection. The dialog is disposed
		/// as soon as OnShowForm returns, so the form must be finished with by then.
		/// </summary>
		public void ContextMenu_AddFont(object sender)
		{
            DlgCreateFont addFontDialog = new DlgCreateFont(_device, _resources, "Font");
			_device.OnShowForm(sender, new ShowFormEventArgs(addFontDialog));
			addFontDialog.Dispose();
		}

		public void ContextMenu_RemoveFont(object sender)
		{
			_subsystem.RemoveFont(_relatedItem);
		}

		/// <summary>
		/// Removes a font from the configuration and keeps the alias files consistent. First it
		/// drops the resource. If the font had printer-side info and no other non-resident font
		/// shares its base name, it adds a placeholder flagged for printer removal. Then, by
		/// command language, it strips the font's entries from that language's alias file. If no
		/// copy of the font remains, it also strips the base name from related languages' files.
		/// Last, it flags or adds Alias resources for each file that became empty.
		/// </summary>
		void RemoveFont(Font font)
		{
            bool isQueryMulPrinterFont = false;

            // Every resource change up to EndBatchUpdate at the end of this method happens inside
            // this batch.
            _resources.BeginBatchUpdate();

			// Both branches remove the resource by ID. A font that is not Pending is first flagged
			// RemoveFromPrinter, while a Pending font is only dropped.
			if (font.Location != "Pending")
			{
				font.RemoveFromPrinter = true;
                _device.UserConfig.Resources.RemoveByID(font.GetID());               
			}
			else
			{
				_device.UserConfig.Resources.RemoveByID(font.GetID());
			}

            // Only fonts with printer-side info can need the placeholder and the cross-language
            // cleanup below.
            if (font.HavePrinterSideInfo)
            {
                string newFontName = "";

                // The base name is everything before the first ##, or the whole name when there is
                // no ##. Example: Arial##2 gives Arial.
                if (font.Name.Contains("##"))
                {
                    int pos = font.Name.IndexOf("##");
                    newFontName = font.Name.Substring(0, pos);
                }
                else
                {
                    newFontName = font.Name;
                }

                // Counts the fonts still in the collection after the removal above that share the
                // base name and are not Resident. Pending fonts count too.
                int count = 0;

                foreach (ResourceBase res in _device.UserConfig.Resources)
                {
                    if (res is Quabedor.HCD.Core.Configuration.Resource.Font)
                    {                        
                        string name2 = res.Name;
                        if (res.Name.Contains("##"))
                        {
                           name2 =  res.Name.Substring(0,res.Name.IndexOf("##"));
                        }

                        // Example: removing Arial##2 while Arial##1 remains downloaded gives count
                        // 1. No placeholder is then added, and other languages' alias files are
                        // left alone.
                        if (res.Location != "Resident" && name2 == newFontName)
                        {
                            count++;
                        }
                    }
                }

                // No other copy of this font remains. A placeholder Font with the same name, path
                // and location is added with RemoveFromPrinter set, and the related-language alias
                // cleanup below is enabled.
                if (count == 0)
                {
                    Font font2 = new Font(font.Name, font.Path, "", 0, font.Location);
                    font2.RemoveFromPrinter = true;
                    _device.UserConfig.Resources.Add(font2);
                    isQueryMulPrinterFont = true;                    
                }
            }
     		
            //delete alias
            string currDeviceCmdLang = ((EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Value;
            // Maps the parameter's current Value to its field name: the value's index in Positions
            // selects the entry in EnumeratedFieldValues. Example: if Value equals Positions[1],
            // enumValue is EnumeratedFieldValues[1]. The value must appear in Positions, because
            // IndexOf returns -1 otherwise and indexing with -1 throws.
            string enumValue = ((EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).EnumeratedFieldValues[Array.IndexOf(((EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Positions, currDeviceCmdLang)];

            
            // Comma-joined printer names of the alias files deleted below. The current language's
            // own file is assigned with =, and related files are appended with a leading comma.
            // The result can therefore start with a comma when only related files were deleted.
            string sReturn = "";
            // Set to true together with every assignment to sReturn below.
            bool isRemoveAliasToPrinter = false;
 
            // Language names are compared case-insensitively through ToUpper. A language other
            // than IPL, DALDEBEX, ESCP, XSIM and CSIM touches no alias file, so only the resource
            // removal above takes effect.
            if (enumValue.ToUpper() == "IPL")
            {
                
                // The language's own alias file is rewritten without this font's entries. A
                // missing file is skipped.
                if (File.Exists(_device.IPLAliasFileName))
                {
                    string alias_text = "";
                    // Blank lines are dropped. Every kept line is written back with a CRLF ending.
                    string[] lines = File.ReadAllLines(_device.IPLAliasFileName);
                    foreach (string ln in lines)
                    {
                        if (ln.Trim() != "")
                        {
                            // A line is removed only when three things hold: it matches, the
                            // font's name starts with the entry's font, and the font's Aliasname
                            // equals the entry id. Example: font Arial##2 with Aliasname F1
                            // removes a line whose SYSFONT is Arial and whose ID is F1.
                            Match m1 = System.Text.RegularExpressions.Regex.Match(ln, IPLPattern);
                            string sf = "";
                            string sAliasName = "";
                            if (m1.Success)
                            {
                                sf = m1.Groups["font"].Value;
                                sAliasName = m1.Groups["id"].Value;
                            }

                            // This guard keeps the Substring below in range. A name shorter than
                            // the entry's font cannot start with it, so the line is kept, as is a
                            // line that does not match the pattern.
                            if (!m1.Success || font.Name.Length < sf.Length)
                            {
                                alias_text += ln + "\r\n";
                                
                            }
                            else if (font.Name.Substring(0, sf.Length) != sf || font.Aliasname != sAliasName)
                            {
                                alias_text += ln + "\r\n";                                                            
                            }
                                
                        }
                       
                    }

                    // Nothing was kept, which includes a file that held only blank lines. The file
                    // is deleted and its printer name is recorded.
                    if (alias_text == "")
                    {
                        File.Delete(_device.IPLAliasFileName);
                        
                        sReturn = "IPLFNT.ALS";
                        isRemoveAliasToPrinter = true;
                    }
                    else
                    {
                        File.WriteAllText(_device.IPLAliasFileName, alias_text);
                      
                    }
                }

                // Runs only when no other non-resident copy of the font remains. Every DALDEBEX
                // line whose font equals the base name is removed, whatever its id. Lines that
                // fail the pattern give an empty font, and the second test keeps them.
                if (isQueryMulPrinterFont)
                {
                    string newFontName = "";

                    if (font.Name.Contains("##"))
                    {
                        int pos = font.Name.IndexOf("##");
                        newFontName = font.Name.Substring(0, pos);
                    }
                    else
                    {
                        newFontName = font.Name;
                    }

                    if (File.Exists(_device.DaldeBexAliasFileName))
                    {
                        string alias_text = "";
                        string[] lines = File.ReadAllLines(_device.DaldeBexAliasFileName);
                        foreach (string ln in lines)
                        {
                            if (ln.Trim() != "")
                            {
                                Match m1 = System.Text.RegularExpressions.Regex.Match(ln, DALDEBEXPattern);
                                string sf = "";
                                if (m1.Success)
                                {
                                    sf = m1.Groups["font"].Value;

                                }

                                if (newFontName != sf || sf == "")
                                {
                                    alias_text += ln + "\r\n";

                                }
                            }
                        }

                        if (alias_text == "")
                        {
                            File.Delete(_device.DaldeBexAliasFileName);                           

                            // The DALDEBEX alias file is reported under the name ESIMFNT.ALS, both
                            // here and in the DALDEBEX branch.
                            sReturn += ",ESIMFNT.ALS";
                            isRemoveAliasToPrinter = true;
                        }
                        else
                        {
                            File.WriteAllText(_device.DaldeBexAliasFileName, alias_text);                           

                        }
                    }
                }
 
                
            }
            else if (enumValue.ToUpper() == "DALDEBEX")
            {
                
                // Same rewrite as for IPL, applied to the DALDEBEX alias file.
                if (File.Exists(_device.DaldeBexAliasFileName))
                {
                    string alias_text = "";
                    string[] lines = File.ReadAllLines(_device.DaldeBexAliasFileName);
                    foreach (string ln in lines)
                    {
                        if (ln.Trim() != "")
                        {
                            Match m1 = System.Text.RegularExpressions.Regex.Match(ln, DALDEBEXPattern);
                            string sf = "";
                            string sAliasName = "";
                            if (m1.Success)
                            {
                                sf = m1.Groups["font"].Value;
                                sAliasName = m1.Groups["id"].Value;
                            }

                            if (!m1.Success || font.Name.Length < sf.Length)
                            {
                                alias_text += ln + "\r\n";                                
                            }
                            else if (font.Name.Substring(0, sf.Length) != sf || font.Aliasname != sAliasName)
                            {
                                alias_text += ln + "\r\n";                              
                            }
                        }
                    }

                    // Deleting the file records ESIMFNT.ALS as the current language's own file.
                    if (alias_text == "")
                    {
                        File.Delete(_device.DaldeBexAliasFileName);                        
                        sReturn = "ESIMFNT.ALS";
                        isRemoveAliasToPrinter = true;
                    }
                    else
                    {
                        File.WriteAllText(_device.DaldeBexAliasFileName, alias_text);
                    }
                }

                // DALDEBEX removes a shared font's entries from the IPL file, mirroring the IPL
                // branch.
                if (isQueryMulPrinterFont)
                {
                    string newFontName = "";

                    if (font.Name.Contains("##"))
                    {
                        int pos = font.Name.IndexOf("##");
                        newFontName = font.Name.Substring(0, pos);
                    }
                    else
                    {
                        newFontName = font.Name;
                    }

                    if (File.Exists(_device.IPLAliasFileName))
                    {
                        string alias_text = "";
                        string[] lines = File.ReadAllLines(_device.IPLAliasFileName);
                        foreach (string ln in lines)
                        {
                            if (ln.Trim() != "")
                            {
                                Match m1 = System.Text.RegularExpressions.Regex.Match(ln, IPLPattern);
                                string sf = "";
                                if (m1.Success)
                                {
                                    sf = m1.Groups["font"].Value;
                                }

                                // Unmatched lines give an empty font and are always kept. A
                                // matching line is kept unless its font equals the base name.
                                if (newFontName != sf || sf == "")
                                {
                                    alias_text += ln + "\r\n";
                                }
                            }
                        }

                        if (alias_text == "")
                        {
                            File.Delete(_device.IPLAliasFileName);                            
                            sReturn += ",IPLFNT.ALS";
                            isRemoveAliasToPrinter = true;
                        }
                        else
                        {
                            File.WriteAllText(_device.IPLAliasFileName, alias_text);                            
                        }
                    }

                }
               
            }
            else if (enumValue.ToUpper() == "ESCP")
            {
                // ESCP entries are keyed by id/name, so the font's Aliasname is compared with the
                // two groups joined by a slash.
                if (File.Exists(_device.ESCPAliasFileName))
                {
                    string alias_text = "";
                    string[] lines = File.ReadAllLines(_device.ESCPAliasFileName);
                    foreach (string ln in lines)
                    {
                        if (ln.Trim() != "")
                        {
                            Match m1 = System.Text.RegularExpressions.Regex.Match(ln, ESCPPattern);
                            string sf = "";
                            string sAliasName = "";
                            if (m1.Success)
                            {
                                sf = m1.Groups["font"].Value;
                                // Example: ID E1 and NAME Bold give E1/Bold, which must equal the
                                // font's Aliasname for the line to be removed.
                                sAliasName = m1.Groups["id"].Value + "/" + m1.Groups["name"].Value;

                            }

                            if (!m1.Success || font.Name.Length < sf.Length)
                            {
                                alias_text += ln + "\r\n";;
                            }
                            else if (font.Name.Substring(0, sf.Length) != sf || font.Aliasname != sAliasName)
                            {
                                alias_text += ln + "\r\n";                                
                            }
                        }
                    }

                    if (alias_text == "")
                    {
                        File.Delete(_device.ESCPAliasFileName);
                        sReturn = "ESCPFNT.ALS";
                        isRemoveAliasToPrinter = true;
                    }
                    else
                    {
                        File.WriteAllText(_device.ESCPAliasFileName, alias_text);
                    }
                }

                // The ESCP default alias file is only read. Its first entry whose id/name equals
                // the font's Aliasname supplies a printer font name plus the height, width and
                // slant handed to a resident font below.
                if (File.Exists(_device.ESCPDefaultAliasFileName))
                {
                    string[] lines = File.ReadAllLines(_device.ESCPDefaultAliasFileName);

                    bool isDeleteSucc = false;
                    string oldDaldeBexPointSize = "";
                    string oldDaldebexWidth = "";
                    string oldDaldebexRotate = "";
                    string printerResidentFontName = "";

                    foreach (string ln in lines)
                    {
                        if (ln.Trim() != "")
                        {

                            Match m1 = System.Text.RegularExpressions.Regex.Match(ln, ESCPPattern);

                            string id = "";
                            string name = "";

                            if (m1.Success)
                            {
                                id = m1.Groups["id"].ToString();
                                name = m1.Groups["name"].ToString();
                            }

                            // A line that fails the pattern leaves id and name empty, so it
                            // compares as a lone slash.
                            if ((id + "/" + name) == font.Aliasname)
                            {
                                isDeleteSucc = true;

                                // Height, width and slant go into the DaldeBexPointSize,
                                // DaldebexWidth and DaldebexRotate fields. The loop stops at the
                                // first match.
                                printerResidentFontName = m1.Groups["font"].ToString();
                                oldDaldeBexPointSize = m1.Groups["height"].ToString();
                                oldDaldebexWidth = m1.Groups["width"].ToString();
                                oldDaldebexRotate = m1.Groups["slant"].ToString();

                                break;
                            }
                        }

                    }

                    // The removed font's alias moves to the first resident font that has an empty
                    // Aliasname and whose base name equals the recorded printer font. Only that
                    // one font is changed.
                    if (isDeleteSucc)
                    {
                        foreach (ResourceBase res in _device.UserConfig.Resources)
                        {
                            if (res is Quabedor.HCD.Core.Configuration.Resource.Font && res.Location == "Resident" && ((Quabedor.HCD.Core.Configuration.Resource.Font)res).Aliasname == "")
                            {

                                string name2 = res.Name;
                                if (res.Name.Contains("##"))
                                {
                                    name2 = res.Name.Substring(0, res.Name.IndexOf("##"));
                                }

                                if (name2 == printerResidentFontName)
                                {
                                    ((Quabedor.HCD.Core.Configuration.Resource.Font)res).Aliasname = font.Aliasname;
                                    ((Quabedor.HCD.Core.Configuration.Resource.Font)res).DaldeBexPointSize = oldDaldeBexPointSize;
                                    ((Quabedor.HCD.Core.Configuration.Resource.Font)res).DaldebexWidth = oldDaldebexWidth;
                                    ((Quabedor.HCD.Core.Configuration.Resource.Font)res).DaldebexRotate = oldDaldebexRotate;                                 
                                    break;
                                }
                            }
                        }
                    }
                    
                }

                // With no copy of the font left, every XSIM and CSIM entry whose font equals the
                // base name is removed, whatever its id.
                if (isQueryMulPrinterFont)
                {
                    string newFontName = "";

                    if (font.Name.Contains("##"))
                    {
                        int pos = font.Name.IndexOf("##");
                        newFontName = font.Name.Substring(0, pos);
                    }
                    else
                    {
                        newFontName = font.Name;
                    }                  

                    if (File.Exists(_device.XSIMAliasFileName))
                    {
                        string alias_text = "";
                        string[] lines = File.ReadAllLines(_device.XSIMAliasFileName);
                        foreach (string ln in lines)
                        {
                            if (ln.Trim() != "")
                            {
                                Match m1 = System.Text.RegularExpressions.Regex.Match(ln,XSIMPattern);
                                string sf = "";
                               
                                if (m1.Success)
                                {
                                    sf = m1.Groups["font"].Value;
                                  
                                }

                                // A line that fails the pattern gives an empty font, so it is kept
                                // unless the base name itself is empty.
                                if (newFontName != sf)
                                {
                                    alias_text += ln + "\r\n";                                    
                                }
                            }
                        }

                        if (alias_text == "")
                        {
                            File.Delete(_device.XSIMAliasFileName);
                            // Related files deleted here are appended after a comma. This gives
                            // lists such as ESCPFNT.ALS,XSIMFNT.ALS,CSIMFNT.ALS.
                            sReturn += ",XSIMFNT.ALS";
                            isRemoveAliasToPrinter = true;
                        }
                        else
                        {
                            File.WriteAllText(_device.XSIMAliasFileName, alias_text);
                        }
                    }
                    if (File.Exists(_device.CSimAliasFileName))
                    {
                        string alias_text = "";
                        string[] lines = File.ReadAllLines(_device.CSimAliasFileName);
                        foreach (string ln in lines)
                        {
                            if (ln.Trim() != "")
                            {
                                Match m1 = System.Text.RegularExpressions.Regex.Match(ln, CSIMPattern);
                                string sf = "";
                                if (m1.Success)
                                {
                                    sf = m1.Groups["font"].Value;

                                }

                                if (newFontName != sf)
                                {
                                    alias_text += ln + "\r\n";
                                }
                            }
                        }

                        if (alias_text == "")
                        {
                            File.Delete(_device.CSimAliasFileName);                         
                            sReturn += ",CSIMFNT.ALS";
                            isRemoveAliasToPrinter = true;
                        }
                        else
                        {
                            File.WriteAllText(_device.CSimAliasFileName, alias_text);                           
                        }
                    }
                }
            }
            else if (enumValue.ToUpper() == "XSIM")
            {
                // XSIM matches on the ID group alone, as IPL, DALDEBEX and CSIM do, together with
                // the font-prefix test.
                if (File.Exists(_device.XSIMAliasFileName))
                {
                    string alias_text = "";
                    string[] lines = File.ReadAllLines(_device.XSIMAliasFileName);
                    foreach (string ln in lines)
                    {
                        if (ln.Trim() != "")
                        {
                            Match m1 = System.Text.RegularExpressions.Regex.Match(ln,XSIMPattern);
                            string sf = "";
                            string sAliasName = "";
                            if (m1.Success)
                            {
                                sf = m1.Groups["font"].Value;
                                sAliasName = m1.Groups["id"].Value;
                            }

                            if (!m1.Success || font.Name.Length < sf.Length)
                            {
                                alias_text += ln + "\r\n";                               
                            }
                            else if (font.Name.Substring(0, sf.Length) != sf || font.Aliasname != sAliasName)
                            {
                                alias_text += ln + "\r\n";                              
                            }
                        }
                    }

                    if (alias_text == "")
                    {
                        File.Delete(_device.XSIMAliasFileName);                        
                        sReturn = "XSIMFNT.ALS";
                        isRemoveAliasToPrinter = true;
                    }
                    else
                    {
                        File.WriteAllText(_device.XSIMAliasFileName, alias_text);
                    }
                }

                // XSIM cleans the ESCP and CSIM files by base name when no copy of the font
                // remains.
                if (isQueryMulPrinterFont)
                {
                    string newFontName = "";

                    if (font.Name.Contains("##"))
                    {
                        int pos = font.Name.IndexOf("##");
                        newFontName = font.Name.Substring(0, pos);
                    }
                    else
                    {
                        newFontName = font.Name;
                    }

                    if (File.Exists(_device.ESCPAliasFileName))
                    {
                        string alias_text = "";
                        string[] lines = File.ReadAllLines(_device.ESCPAliasFileName);
                        foreach (string ln in lines)
                        {
                            if (ln.Trim() != "")
                            {
                                Match m1 = System.Text.RegularExpressions.Regex.Match(ln, ESCPPattern);
                                string sf = "";
                                if (m1.Success)
                                {
                                    sf = m1.Groups["font"].Value;

                                }

                                if (newFontName != sf)
                                {
                                    alias_text += ln + "\r\n";
                                }
                            }
                        }

                        if (alias_text == "")
                        {
                            File.Delete(_device.ESCPAliasFileName);
                            sReturn += ",ESCPFNT.ALS";
                            isRemoveAliasToPrinter = true;
                        }
                        else
                        {
                            File.WriteAllText(_device.ESCPAliasFileName, alias_text);
                        }
                    }
                    if (File.Exists(_device.CSimAliasFileName))
                    {
                        string alias_text = "";
                        string[] lines = File.ReadAllLines(_device.CSimAliasFileName);
                        foreach (string ln in lines)
                        {
                            if (ln.Trim() != "")
                            {
                                Match m1 = System.Text.RegularExpressions.Regex.Match(ln, CSIMPattern);
                                string sf = "";
                                if (m1.Success)
                                {
                                    sf = m1.Groups["font"].Value;

                                }

                                if (newFontName != sf)
                                {
                                    alias_text += ln + "\r\n";
                                }
                            }
                        }

                        if (alias_text == "")
                        {
                            File.Delete(_device.CSimAliasFileName);                           
                            sReturn += ",CSIMFNT.ALS";
                            isRemoveAliasToPrinter = true;
                        }
                        else
                        {
                            File.WriteAllText(_device.CSimAliasFileName, alias_text);                            
                        }
                    }
                }
            }
            else if (enumValue.ToUpper() == "CSIM")
            {
                // CSIM's own file uses the same id and font-prefix test as the other languages.
                if (File.Exists(_device.CSimAliasFileName))
                {
                    string alias_text = "";
                    string[] lines = File.ReadAllLines(_device.CSimAliasFileName);
                    foreach (string ln in lines)
                    {
                        if (ln.Trim() != "")
                        {
                            Match m1 = System.Text.RegularExpressions.Regex.Match(ln,CSIMPattern);
                            string sf = "";
                            string sAliasName = "";
                            if (m1.Success)
                            {
                                sf = m1.Groups["font"].Value;
                                sAliasName = m1.Groups["id"].Value;
                            }

                            if (!m1.Success || font.Name.Length < sf.Length)
                            {
                                alias_text += ln + "\r\n";                               
                            }
                            else if (font.Name.Substring(0, sf.Length) != sf || font.Aliasname != sAliasName)
                            {
                                alias_text += ln + "\r\n";                              
                            }
                        }
                    }

                    if (alias_text == "")
                    {
                        File.Delete(_device.CSimAliasFileName);                        
                        sReturn = "CSIMFNT.ALS";
                        isRemoveAliasToPrinter = true;
                    }
                    else
                    {
                        File.WriteAllText(_device.CSimAliasFileName, alias_text);
                    }
                }
                // CSIM cleans the ESCP and XSIM files by base name when no copy of the font
                // remains.
                if (isQueryMulPrinterFont)
                {
                    string newFontName = "";

                    if (font.Name.Contains("##"))
                    {
                        int pos = font.Name.IndexOf("##");
                        newFontName = font.Name.Substring(0, pos);
                    }
                    else
                    {
                        newFontName = font.Name;
                    }

                    if (File.Exists(_device.ESCPAliasFileName))
                    {
                        string alias_text = "";
                        string[] lines = File.ReadAllLines(_device.ESCPAliasFileName);
                        foreach (string ln in lines)
                        {
                            if (ln.Trim() != "")
                            {
                                Match m1 = System.Text.RegularExpressions.Regex.Match(ln,ESCPPattern);
                                string sf = "";
                                if (m1.Success)
                                {
                                    sf = m1.Groups["font"].Value;

                                }

                                if (newFontName != sf)
                                {
                                    alias_text += ln + "\r\n";
                                }
                            }
                        }

                        if (alias_text == "")
                        {
                            File.Delete(_device.ESCPAliasFileName);
                            sReturn += ",ESCPFNT.ALS";
                            isRemoveAliasToPrinter = true;
                        }
                        else
                        {
                            File.WriteAllText(_device.ESCPAliasFileName, alias_text);
                        }
                    }
                    if (File.Exists(_device.XSIMAliasFileName))
                    {
                        string alias_text = "";
                        string[] lines = File.ReadAllLines(_device.XSIMAliasFileName);
                        foreach (string ln in lines)
                        {
                            if (ln.Trim() != "")
                            {
                                Match m1 = System.Text.RegularExpressions.Regex.Match(ln, XSIMPattern);
                                string sf = "";
                                if (m1.Success)
                                {
                                    sf = m1.Groups["font"].Value;

                                }

                                if (newFontName != sf)
                                {
                                    alias_text += ln + "\r\n";
                                }
                            }
                        }

                        if (alias_text == "")
                        {
                            File.Delete(_device.XSIMAliasFileName);
                            sReturn += ",XSIMFNT.ALS";
                            isRemoveAliasToPrinter = true;
                        }
                        else
                        {
                            File.WriteAllText(_device.XSIMAliasFileName, alias_text);
                        }
                    }
                }
            }


            // Runs only when at least one alias file was deleted above.
            if (sReturn != "")
            {
                if (isRemoveAliasToPrinter)
                {
                    // Any Alias resource whose name appears in sReturn is flagged for removal from
                    // the printer. The test is a substring search. Example: sReturn
                    // IPLFNT.ALS,ESIMFNT.ALS flags the resources named IPLFNT.ALS and ESIMFNT.ALS.
                    foreach (ResourceBase res in _device.UserConfig.Resources)
                    {
                        if (res is Quabedor.HCD.Core.Configuration.Resource.Alias)
                        {
                            if (sReturn.Contains(res.Name))
                            {
                                ((Quabedor.HCD.Core.Configuration.Resource.Alias)res).RemoveFromPrinter = true;
                            }
                        }
                    }

                    // A new Alias resource flagged RemoveFromPrinter is added for each deleted
                    // related-language file. ESCP, XSIM and CSIM aliases use paths under /d/ALIAS.
                    // The current language's own file only receives the flag set above.
                    if (enumValue.ToUpper() == "ESCP")
                    {
                        if (sReturn.Contains("XSIMFNT.ALS"))
                        {
                            Alias aliasResource = new Alias("XSIMFNT.ALS", "/d/ALIAS/XSIMFNT.ALS", "", 0);
                            aliasResource.RemoveFromPrinter = true;
                            _device.UserConfig.Resources.Add(aliasResource);
                        }
                        if (sReturn.Contains("CSIMFNT.ALS"))
                        {
                            Alias aliasResource = new Alias("CSIMFNT.ALS", "/d/ALIAS/CSIMFNT.ALS", "", 0);
                            aliasResource.RemoveFromPrinter = true;
                            _device.UserConfig.Resources.Add(aliasResource);
                        }
                    }
                    if (enumValue.ToUpper() == "XSIM")
                    {
                        if (sReturn.Contains("ESCPFNT.ALS"))
                        {
                            Alias aliasResource = new Alias("ESCPFNT.ALS", "/d/ALIAS/ESCPFNT.ALS", "", 0);
                            aliasResource.RemoveFromPrinter = true;
                            _device.UserConfig.Resources.Add(aliasResource);
                        }
                        if (sReturn.Contains("CSIMFNT.ALS"))
                        {
                            Alias aliasResource = new Alias("CSIMFNT.ALS", "/d/ALIAS/CSIMFNT.ALS", "", 0);
                            aliasResource.RemoveFromPrinter = true;
                            _device.UserConfig.Resources.Add(aliasResource);
                        }
                    }
                    if (enumValue.ToUpper() == "CSIM")
                    {
                        if (sReturn.Contains("ESCPFNT.ALS"))
                        {
                            Alias aliasResource = new Alias("ESCPFNT.ALS", "/d/ALIAS/ESCPFNT.ALS", "", 0);
                            aliasResource.RemoveFromPrinter = true;
                            _device.UserConfig.Resources.Add(aliasResource);
                        }
                        if (sReturn.Contains("XSIMFNT.ALS"))
                        {
                            Alias aliasResource = new Alias("XSIMFNT.ALS", "/d/ALIAS/XSIMFNT.ALS", "", 0);
                            aliasResource.RemoveFromPrinter = true;
                            _device.UserConfig.Resources.Add(aliasResource);
                        }
                    }
                    // IPL and DALDEBEX alias files are under /system/home/user/fonts on the printer.
                    if (enumValue.ToUpper() == "IPL")
                    {
                        // IPL adds one for the DALDEBEX file, which is reported as ESIMFNT.ALS.
                        if (sReturn.Contains("ESIMFNT.ALS"))
                        {
                            Alias aliasResource = new Alias("ESIMFNT.ALS", "/system/home/user/fonts/ESIMFNT.ALS", "", 0);
                            aliasResource.RemoveFromPrinter = true;
                            _device.UserConfig.Resources.Add(aliasResource);
                        }
                    }
                    if (enumValue.ToUpper() == "DALDEBEX")
                    {
                        if (sReturn.Contains("IPLFNT.ALS"))
                        {
                            // DALDEBEX adds one for the IPL file.
                            Alias aliasResource = new Alias("IPLFNT.ALS", "/system/home/user/fonts/IPLFNT.ALS", "", 0);
                            aliasResource.RemoveFromPrinter = true;
                            _device.UserConfig.Resources.Add(aliasResource);
                        }
                    }

                }
            }

            // Closes the batch opened at the start. Accept is then called on the device, after all
            // resource and file changes are done.
            _resources.EndBatchUpdate();
            _device.Accept();
        }
      

		/// <summary>
		/// Tree item for one font. Its constructor chooses the columns, icon, tools and status from
		/// the font and the device. Its Remove tool hands the font to the owning subsystem's
		/// RemoveFont.
		/// </summary>
		public class FontSSItem : ListItem
		{
			Icons              _icons;
			Font       _relatedItem;
            FontSubsystem        _subsystem;
            /// <summary>
            /// These are the same alias line formats as in the outer class. The constructor uses
            /// the id and name groups to decide whether a resident font gets a Remove tool.
            /// </summary>
            string ESCPPattern = "<ID>(?<id>.*)<NAME>(?<name>.*)<FONT>(?<font>.*)<HEIGHT>(?<height>.*)<WIDTH>(?<width>.*)<SLANT>(?<slant>.*)<ENC>(?<enc>.*)<TYPE>(?<type>.*)";
            string IPLPattern = "<ID>(?<id>.*)<FNTNAME>(?<fntName>.*)<SYSFONT>(?<font>.*)<POINT>(?<point>.*)<HEIGHT>(?<height>.*)<WIDTH>(?<width>.*)<X-OFFSET>(?<xoffset>.*)<Y-OFFSET>(?<yoffset>.*)";
            string DALDEBEXPattern = @"<ID>(?<id>.+)<SYSFONT>(?<font>.+)<SIZE>(?<size>.*)<WIDTH>(?<width>.*)<SHEIGHT>(?<sheight>\d*)<CHARMAP>(?<charmap>.*)";
            string XSIMPattern = "<ID>(?<id>.*)<FONT>(?<font>.*)<HEIGHT>(?<height>.*)<WIDTH>(?<width>.*)<SLANT>(?<slant>.*)<ENC>(?<enc>.*)<TYPE>(?<type>.*)";
            string CSIMPattern = @"<ID>(?<id>.*)<SYSFONT>(?<font>.+)<HEIGHT>(?<height>.*)<WIDTH>(?<width>.*)<SHEIGHT>(?<sheight>\d*)";
            /// <summary>
            /// A font already flagged RemoveFromPrinter gets only the base name and text: no
            /// columns, icon, tools or status, and Icons then returns null.
            /// </summary>
            public FontSSItem(Font font, FontSubsystem subsystem) : base(font.Name, font.Text, "Font Name")
			{
				_subsystem = subsystem;

				_relatedItem = font;

				if (!_relatedItem.RemoveFromPrinter)
				{
					string currDeviceCmdLang = "";
					// Looks up the command language parameter. If it is missing, currDeviceCmdLang
					// stays empty, no column layout is set, and the language-specific tools below
					// are skipped.
					string paramKey = _subsystem._device.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage);
					// Casting a null parameter gives null. A parameter of another type would throw
					// InvalidCastException here.
					if ((EnumeratedParameterBase)_subsystem._device.DeviceConfig.Parameters[paramKey] != null)
					{
                        currDeviceCmdLang = ((EnumeratedParameterBase)_subsystem._device.DeviceConfig.Parameters[paramKey]).Value;
						// The value's index in Positions selects its name in
						// EnumeratedFieldValues, as in RemoveFont.
						int index   = Array.IndexOf(((EnumeratedParameterBase)_subsystem._device.DeviceConfig.Parameters[paramKey]).Positions, currDeviceCmdLang);
                        currDeviceCmdLang = ((EnumeratedParameterBase)_subsystem._device.DeviceConfig.Parameters[paramKey]).EnumeratedFieldValues[index];
						
						// Column layout: resident fonts on a version 5 or later device always get
						// the single Type column. IPL and DALDEBEX otherwise use their own
						// layouts.
						if (currDeviceCmdLang.ToUpper() == "IPL")
						{
							if (_subsystem._device.IsHCDVersion5_OrAbove())
							{

								if (_relatedItem.Location == "Resident")
								{
									InitNewResidentFontHeaders();
								}
								else
								{
									InitIPLOldFontHeaders();
								}

							}
							else
							{
								InitIPLOldFontHeaders();
							}
						}
						else if (currDeviceCmdLang.ToUpper() == "DALDEBEX")
						{
							if (_subsystem._device.IsHCDVersion5_OrAbove())
							{
								if (_relatedItem.Location == "Resident")
								{
									InitNewResidentFontHeaders();
								}
                                else
                                {
                                    InitDaldeBexOldFontHeaders();
                                }
                            }
                            else
                            {
                                InitDaldeBexOldFontHeaders();
                            }
						}
						else if (currDeviceCmdLang.ToUpper() == "CSIM" || currDeviceCmdLang.ToUpper() == "ESCP" || currDeviceCmdLang.ToUpper() == "XSIM")
						{
							// Among CSIM, ESCP and XSIM, only a non-resident CSIM font on a
							// version 5 or later device gets the Font ID / Language / Short Name
							// layout. The rest use the shared height and width layout.
							if (_subsystem._device.IsHCDVersion5_OrAbove())
							{
								if (_relatedItem.Location == "Resident")
								{
									InitNewResidentFontHeaders();
								}
								else if (currDeviceCmdLang.ToUpper() == "CSIM")
								{
									InitNewCustomerDownloadedFontHeaders();
								}
								else
								{
									InitCSim_ESCP_XSimOldFontHeaders();
								}
							}
							else
							{
								InitCSim_ESCP_XSimOldFontHeaders();
							}
						}
						else
						{
							// Other languages check the device's new customer-downloaded setting
							// first and then the version. They fall back to the Type and Status
							// layout.
							if (_subsystem._device.UseNewCustomerDownloadedFonts())
							{
								if (_relatedItem.Location == "Resident")
								{
									InitNewResidentFontHeaders();
								}
								else
								{
									InitNewCustomerDownloadedFontHeaders();
								}
							}
							else
							{
								if (_subsystem._device.IsHCDVersion5_OrAbove())
								{
									if (_relatedItem.Location == "Resident")
									{
										InitNewResidentFontHeaders();
									}
									else
									{
										InitOldFontHeaderForOtherLanguages();
									}
								}
								else
								{
									InitOldFontHeaderForOtherLanguages();
								}
							}
						}						
					}
										

					// Icons are set only for fonts not flagged for removal.
					_icons   = IconStore.FontIcons;

					// Resident fonts on a version 5 or later device stop here, so they get no
					// tools and no Status value from the end of this constructor.
					if (_subsystem._device.IsHCDVersion5_OrAbove() )
					{
						if (_relatedItem.Location == "Resident")
						{
							// new components will not have these "Remove" functionality compared to old components
							return;
						}
					}
                    else if (currDeviceCmdLang.ToUpper() == "CSIM" || currDeviceCmdLang.ToUpper() == "ESCP" || currDeviceCmdLang.ToUpper() == "XSIM" || currDeviceCmdLang.ToUpper() == "DALDEBEX" || currDeviceCmdLang.ToUpper() == "IPL")
                    {
                        // On older devices with one of the five known languages, TrueType fonts
                        // get an Add Font tool that opens the dialog for this font's name. Version
                        // 5 or later devices never reach this branch.
                        if (_relatedItem.Type.ToUpper() == "TTF")
                        {
                            AddUiElement(new Tool("AddFont", "Add Font", "Add new Font.", new UiElementExecute(ContextMenu_AddFontSet)));
                        }
                    }

					// Non-resident fonts always get Remove. A resident font reaches the alias
					// checks below only on older devices.
					if (_relatedItem.Location != "Resident")
					{
						AddUiElement(new Tool("RemoveFont", "Remove", "Remove current Font.", new UiElementExecute(ContextMenu_RemoveFont)));
					}
					else if (_relatedItem.Location == "Resident")
					{
						if (_subsystem._device.IsHCDVersion5_OrAbove())
						{
							// no "Remove" compared to old version.
							return;
						}

							// A resident font gets Remove only when the current language's alias
							// file holds an entry for its Aliasname. For ESCP the entry key is
							// id/name, as in RemoveFont.
							if (currDeviceCmdLang.ToUpper() == "ESCP")
							{
								bool isExist = false;
								if (File.Exists(_subsystem._device.ESCPAliasFileName))
								{							
									string[] lines = File.ReadAllLines(_subsystem._device.ESCPAliasFileName);
									foreach (string ln in lines)
									{
										if (ln.Trim() != "")
										{
											Match m1 = System.Text.RegularExpressions.Regex.Match(ln, ESCPPattern);
                                            string id = "";
										    string name = "";
                                            if (m1.Success)
                                            {
                                                id = m1.Groups["id"].ToString();
                                                name = m1.Groups["name"].ToString();
                                            }

                                            // An unmatched line compares as a lone slash here.
                                            if ((id + "/" + name) == _relatedItem.Aliasname)
											{
												isExist = true;
												break;
											}											
										}
										
									}								
								}	
								if (isExist)
								{
									AddUiElement(new Tool("RemoveFont", "Remove", "Remove current Font.", new UiElementExecute(ContextMenu_RemoveFont)));
								}
							}
							else if (currDeviceCmdLang.ToUpper() == "XSIM")
							{
								bool isExist = false;
								if (File.Exists(_subsystem._device.XSIMAliasFileName))
								{
									string[] lines = File.ReadAllLines(_subsystem._device.XSIMAliasFileName);
									foreach (string ln in lines)
									{
										if (ln.Trim() != "")
										{
											Match m1 = System.Text.RegularExpressions.Regex.Match(ln, XSIMPattern);
											string id = "";
											if (m1.Success)
											{
												id = m1.Groups["id"].ToString();												
											}

											// The id must be non-empty, so a font with an empty
											// Aliasname never matches an unmatched or id-less
											// line.
											if (id == _relatedItem.Aliasname && id != "")
											{
												isExist = true;
												break;
											}
										}

									}
								}	
								if (isExist)
								{
									AddUiElement(new Tool("RemoveFont", "Remove", "Remove current Font.", new UiElementExecute(ContextMenu_RemoveFont)));
								}
							}
							else if (currDeviceCmdLang.ToUpper() == "CSIM")
							{
								bool isExist = false;
								if (File.Exists(_subsystem._device.CSimAliasFileName))
								{									
									string[] lines = File.ReadAllLines(_subsystem._device.CSimAliasFileName);
									foreach (string ln in lines)
									{
										if (ln.Trim() != "")
										{
											Match m1 = System.Text.RegularExpressions.Regex.Match(ln, CSIMPattern);
											string id = "";
											if (m1.Success)
											{
												id = m1.Groups["id"].ToString();												
											}

											if (id == _relatedItem.Aliasname && id != "")
											{
												isExist = true;
												break;
											}
										}

									}								
								}
								if (isExist)
								{
									AddUiElement(new Tool("RemoveFont", "Remove", "Remove current Font.", new UiElementExecute(ContextMenu_RemoveFont)));
								}
							}
							else if (currDeviceCmdLang.ToUpper() == "IPL")
							{
								bool isExist = false;
								if (File.Exists(_subsystem._device.IPLAliasFileName))
								{									
									string[] lines = File.ReadAllLines(_subsystem._device.IPLAliasFileName);
									foreach (string ln in lines)
									{
										if (ln.Trim() != "")
										{
											Match m1 = System.Text.RegularExpressions.Regex.Match(ln, IPLPattern);
											string id = "";
											if (m1.Success)
											{
												id = m1.Groups["id"].ToString();												
											}

											if (id == _relatedItem.Aliasname && id != "") 
											{
												isExist = true;
												break;
											}
										}

									}								
								}	
								if (isExist)
								{
									AddUiElement(new Tool("RemoveFont", "Remove", "Remove current Font.", new UiElementExecute(ContextMenu_RemoveFont)));
								}
							}
							else if (currDeviceCmdLang.ToUpper() == "DALDEBEX")
							{
								bool isExist = false;
								if (File.Exists(_subsystem._device.DaldeBexAliasFileName))
								{									
									string[] lines = File.ReadAllLines(_subsystem._device.DaldeBexAliasFileName);
									foreach (string ln in lines)
									{
										if (ln.Trim() != "")
										{
											Match m1 = System.Text.RegularExpressions.Regex.Match(ln, DALDEBEXPattern);
											string id = "";
											if (m1.Success)
											{
												id = m1.Groups["id"].ToString();												
											}

											if (id == _relatedItem.Aliasname && id != "")
											{
												isExist = true;
												break;
											}
										}

									}
								}	
								if (isExist)
								{
									AddUiElement(new Tool("RemoveFont", "Remove", "Remove current Font.", new UiElementExecute(ContextMenu_RemoveFont)));
								}
							}
					}

					// Location maps to a localized status. Resident, Non Resident and Pending each
					// have a string, and any other value gives an empty status.
					string status = "";
					if (_relatedItem.Location == "Resident")
					{
						status = Globals.GetString("FontImageStatus_List_Internal").ToString();
					}
					else if (_relatedItem.Location == "Non Resident")
					{
						status = Globals.GetString("FontImageStatus_List_Downloaded").ToString();
					}
					else if (_relatedItem.Location == "Pending")
					{
						status = Globals.GetString("FontImageStatus_List_Pending").ToString();
					}

					AddValue("Status", status);
				}

			}

			/// <summary>
			/// Two-column layout showing the font type and the same Location-based status.
			/// </summary>
			void InitOldFontHeaderForOtherLanguages()
			{
                ItemHeaders = new ItemHeaders("Type", "Status");
                ItemHeaders.Type = "Font";
                // Column indexes follow the order given to ItemHeaders, so 0 is Type and 1 is
                // Status.
                ItemHeaders.Columns[0].Width = 80;
                ItemHeaders.Columns[1].Width = 100;
                AddValue("Type", _relatedItem.Type);

				string status = "";
				if (_relatedItem.Location == "Resident")
				{
					status = Globals.GetString("FontImageStatus_List_Internal").ToString();
				}
				else if (_relatedItem.Location == "Non Resident")
				{
					status = Globals.GetString("FontImageStatus_List_Downloaded").ToString();
				}
				else if (_relatedItem.Location == "Pending")
				{
					status = Globals.GetString("FontImageStatus_List_Pending").ToString();
				}

				AddValue("Status", status);
			}

			/// <summary>
			/// Shared layout for CSIM, ESCP and XSIM. The Daldebex* fields are reused for height and
			/// width here. A value whose text is "0" is shown blank, meaning not set.
			/// </summary>
			void InitCSim_ESCP_XSimOldFontHeaders()
			{
                ItemHeaders = new ItemHeaders("Name", "Type", "Height (pts)", "Width (%)", "Status");
                ItemHeaders.Type = "Font";
                ItemHeaders.Columns[0].Width = 120;
                ItemHeaders.Columns[1].Width = 60;
                ItemHeaders.Columns[2].Width = 90;
                ItemHeaders.Columns[3].Width = 90;
                ItemHeaders.Columns[4].Width = 95;


                // The Name column shows the font's Aliasname, not its resource name.
                AddValue("Name", _relatedItem.Aliasname);
                AddValue("Type", _relatedItem.Type);

				AddValue("Height (pts)", _relatedItem.DaldeBexPointSize.ToString() == "0" ? "" : _relatedItem.DaldeBexPointSize.ToString());
				AddValue("Width (%)", _relatedItem.DaldebexWidth.ToString() == "0" ? "" : _relatedItem.DaldebexWidth.ToString());
			}

			/// <summary>
			/// DALDEBEX shows the same fields as size in points and width in percent. A value of "0" is
			/// shown blank.
			/// </summary>
			void InitDaldeBexOldFontHeaders()
			{
                ItemHeaders = new ItemHeaders("Name", "Type", "Size (pts)", "Width (%)", "Status");
                ItemHeaders.Type = "Font";
                ItemHeaders.Columns[0].Width = 70;
                ItemHeaders.Columns[1].Width = 60;
                ItemHeaders.Columns[2].Width = 90;
                ItemHeaders.Columns[3].Width = 90;
                ItemHeaders.Columns[4].Width = 95;

                AddValue("Name", _relatedItem.Aliasname);
                AddValue("Type", _relatedItem.Type);

				AddValue("Size (pts)", _relatedItem.DaldeBexPointSize.ToString() == "0" ? "" : _relatedItem.DaldeBexPointSize.ToString());
				AddValue("Width (%)", _relatedItem.DaldebexWidth.ToString() == "0" ? "" : _relatedItem.DaldebexWidth.ToString());
			}

			/// <summary>
			/// IPL layout with separate point size, height and width. Each shows blank when its
			/// text is 0, and Name shows the Aliasname.
			/// </summary>
			void InitIPLOldFontHeaders()
			{
                ItemHeaders = new ItemHeaders("Name", "Type","Point","Height (%)","Width (%)","Status");
                ItemHeaders.Type = "Font";
                ItemHeaders.Columns[0].Width = 55;
                ItemHeaders.Columns[1].Width = 55;
                ItemHeaders.Columns[2].Width = 65;
                ItemHeaders.Columns[3].Width = 85;
                ItemHeaders.Columns[4].Width = 85;
                ItemHeaders.Columns[5].Width = 95;
                AddValue("Name", _relatedItem.Aliasname);
                AddValue("Type", _relatedItem.Type);
                // Example: an IPLPointSize whose text is 0 shows blank, while 12 shows 12.
                AddValue("Point", _relatedItem.IPLPointSize.ToString() == "0" ? "" : _relatedItem.IPLPointSize.ToString());
				AddValue("Height (%)", _relatedItem.IPLHeight.ToString() == "0" ? "" : _relatedItem.IPLHeight.ToString());
				AddValue("Width (%)", _relatedItem.IPLWidth.ToString() == "0" ? "" : _relatedItem.IPLWidth.ToString());
			}

			public override Icons Icons
			{
				get { return _icons; }
			}

			/// <summary>
			/// Passes the item's Name as the argument. AddFontSet forwards that argument to
			/// OnShowForm as the sender.
			/// </summary>
			public void ContextMenu_AddFontSet(object sender)
			{
				AddFontSet(Name);
			}

			/// <summary>
			/// Hands the related font to the owning subsystem, which removes it and cleans the
			/// alias files.
			/// </summary>
			public void ContextMenu_RemoveFont(object sender)
			{
				_subsystem.RemoveFont(_relatedItem);
			}

			/// <summary>
			/// Opens the create-font dialog for this font's name on the subsystem's resources. The
			/// dialog is disposed as soon as OnShowForm returns.
			/// </summary>
			void AddFontSet(object sender)
			{
				try
				{
                    DlgCreateFont formAddFont = new DlgCreateFont(_subsystem._device,_subsystem._resources, _relatedItem.Name);
					_subsystem._device.OnShowForm(sender, new ShowFormEventArgs(formAddFont));
					formAddFont.Dispose();
				}
				catch(Exception)
				{
				}
			}

			/// <summary>
			/// Layout for resident fonts on version 5 or later devices, and for resident fonts
			/// under the new customer-downloaded setting: one Type column and no status.
			/// </summary>
			void InitNewResidentFontHeaders()
			{
                ItemHeaders = new ItemHeaders("Type");
                ItemHeaders.Type = "Font";
                ItemHeaders.Columns[0].Width = 120;

                AddValue("Type", _relatedItem.Type);
			}

			/// <summary>
			/// Layout for customer-downloaded fonts with ID, language and short name. It adds its
			/// own status using the same Location mapping the constructor uses.
			/// </summary>
			void InitNewCustomerDownloadedFontHeaders()
			{
                ItemHeaders = new ItemHeaders("Font ID", "Language", "Short Name","Type","Status");
                ItemHeaders.Type = "Font";
                ItemHeaders.Columns[0].Width = 80;
                ItemHeaders.Columns[1].Width = 80;
                ItemHeaders.Columns[2].Width = 85;
                ItemHeaders.Columns[3].Width = 65;
                ItemHeaders.Columns[4].Width = 85;

                AddValue("Type", _relatedItem.Type);
                AddValue("Font ID", _relatedItem.FontID);
				AddValue("Language", _relatedItem.Language);
				AddValue("Short Name", _relatedItem.ShortName);
                string status = "";
                if (_relatedItem.Location == "Resident")
                {
                    status = Globals.GetString("FontImageStatus_List_Internal").ToString();
                }
                else if (_relatedItem.Location == "Non Resident")
                {
                    status = Globals.GetString("FontImageStatus_List_Downloaded").ToString();
                }
                else if (_relatedItem.Location == "Pending")
                {
                    status = Globals.GetString("FontImageStatus_List_Pending").ToString();
                }

                AddValue("Status", status);
			}	
		}

	}
}
