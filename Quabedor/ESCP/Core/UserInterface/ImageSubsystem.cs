/*
 * Lists the PCX images held in the device's user configuration as rows of a UI list and lets the
 * user add or remove them. The constructor builds one ImageSSItem per Image resource that is not
 * in REMOVE state. Rows whose image is not NOTINSTALLED carry a remove tool that calls back into
 * ContextMenu_RemoveImage with that image. Adding and removing both change the shared resource
 * collection inside BeginBatchUpdate/EndBatchUpdate pairs, then call the device's Accept. Unless
 * the firmware version parses as 11.3 or later, removal also sweeps up installed resources that
 * have no source.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;
using System.IO;
using Quabedor.Shared;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Resource;
using Image = Quabedor.ESCP.Core.Configuration.Resource.Image;

namespace Quabedor.ESCP.Core.UserInterface
{
    public class ImageSubsystem : List
    {
        private Icons _icons;
        /// <summary>
        /// Taken from the device's user configuration, so every add and remove below changes the
        /// device's own collection.
        /// </summary>
        private ResourceCol _resources;
        private ESCPDevice _device;

        public ImageSubsystem(IDevice device) : base("images", "Images", "Printer images")
        {
            _device = (ESCPDevice)device;
            ItemHeaders = new ItemHeaders(new string[] {"Description"});
            AddValue("Name", Text);
            AddValue("Description", Description);
            _icons = IconStore.ImagesIcons;
            _resources = _device.UserConfig.Resources;
            BuildList(_resources);
            Sort();
            AddUiElement(new Quabedor.Fingerprint.Core.Tool("AddImage", "Add Image...", "Add new Image.", new UiElementExecute(ContextMenu_AddImage)));
        }

        /// <summary>
        /// Skips non-image resources and images already marked REMOVE, so images pending removal no
        /// longer appear.
        /// </summary>
        private void BuildList(ResourceCol resources)
        {
            ImageSSItem item;

            foreach(ResourceBase rb in resources)
                if(rb is Image && rb.ResourceStatus != ResourceBase.ResourceState.REMOVE)
                {
                    item = new ImageSSItem((Image)rb, this);
                    AddUiElement(item);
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
        /// Asks for a file and rejects anything that Image.ValidMonochromePCXFile refuses. It
        /// proposes a name and description from the file name and lets the user edit them. If the
        /// user confirms, it replaces a clashing download, then adds the image as NOTINSTALLED.
        /// </summary>
        public void ContextMenu_AddImage(object sender)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {

            ofd.InitialDirectory = "c:\\";
            ofd.Filter = "pcx files (*.pcx)|*.pcx|All files (*.*)|*.*";
            ofd.FilterIndex = 1 ;
            ofd.RestoreDirectory = true ;

            if(ofd.ShowDialog() == DialogResult.OK)
            {
                if(!Image.ValidMonochromePCXFile(ofd.FileName))
                {
                    MessageBox.Show(String.Format("{0}\n\nIs not a monochrome PCX file.", ofd.FileName), "Error");
                    return;
                }

                string fileName = new FileInfo(ofd.FileName).Name;
                // Proposed name is the first five characters of the file name including its
                // extension, e.g. logo_big.pcx gives logo_.
                string name = fileName.Substring(0, fileName.Length>=5 ? 5 : fileName.Length);
                string shortName = String.Empty;
                string description = Path.GetFileNameWithoutExtension(ofd.FileName);

                // Keeps at most 20 characters of the name without its extension, e.g. a
                // 25-character name keeps only its first 20, while a shorter name stays whole.
                description = description.Substring(0, description.Length>=20 ? 20 : description.Length); //adjust description length

                ImageInformationDlg iid = new ImageInformationDlg(name, shortName, description);

                if(iid.ShowDialog() == DialogResult.Cancel) // Display image information dialog
                {
                    iid.Dispose();
                    return; // User canceled download
                }

                name = iid.ImageName;
                shortName = iid.ShortName;
                description = iid.Description;
                iid.Dispose();

                string existingName;
                char existingShortName;

                // Needs a non-empty short name from the dialog, since only its first character is
                // used for the lookup and for the new resource.
                if(_resources.DownloadImageExists(name, shortName[0], out existingName, out existingShortName)) // There already is a download font with same name for font or graphic.
                {
                    // The short name is also shown as its character code in hex, e.g. 'A' appears
                    // as A(41).
                    if(MessageBox.Show(String.Format("The graphics name \"{0}\" or short name \"{1}({2})\" is already in use by a download font on the printer.\r\n\r\nOverride existing font on the printer?", name, shortName, ((int)shortName[0]).ToString("x")), "", MessageBoxButtons.YesNo)
                        == DialogResult.No) // Override existing font or graphic?
                        return;

                    // Remove old font
                    _resources.BeginBatchUpdate();
                    // Rebuilds the clashing entry's ID as the hash code of "Image" + existing
                    // short name + existing name, written as a decimal string. This removal runs
                    // in its own batch, before the add.
                    _resources.RemoveByID(("Image" + existingShortName + existingName).GetHashCode().ToString());
                    _resources.EndBatchUpdate();
                }

                // Add new Image ressource to collection and update List
                _resources.BeginBatchUpdate();
                // Added as NOTINSTALLED, so its row gets no remove tool, and a later removal
                // deletes it outright.
                _resources.Add(new Image(name, shortName[0], description, ofd.FileName, Quabedor.ESCP.Core.Configuration.Resource.ResourceBase.ResourceState.NOTINSTALLED));
                _resources.EndBatchUpdate();
            }
            }
            // Also reached when the file dialog is not confirmed; the early returns above skip it.
            _device.Accept(); //Apply changes to device
        }

        /// <summary>
        /// Deletes a never-installed image from the collection at once. Otherwise it marks the
        /// image, and on older or unparsed firmware every other installed resource without a
        /// source, for removal in one batch.
        /// </summary>
        public void ContextMenu_RemoveImage(Image image)
        {
            if(image.ResourceStatus == ResourceBase.ResourceState.NOTINSTALLED) // Auto remove resources that only exist in this device document
            {
                _resources.BeginBatchUpdate();
                _resources.RemoveByID(image.GetID());
                _resources.EndBatchUpdate();
                _device.Accept(); // Apply changes to device
                return;
            }

            bool showDlg=true;
            ArrayList removeList=new ArrayList();

            removeList.Add(image);

            //Check version
            try
            {
                // Pulls a dotted version out of the firmware string, e.g. "V11.4.2" yields 11.4.2,
                // which is at least 11.3 and so skips the dialog. If nothing matches, the dialog
                // stays on.
                Match m = Regex.Match(_device.DeviceInfo.GetFirmware(), @"\d+\.\d+(?:\.\w+)*");

                if (m.Success) {
                    Version version = new Version(m.Value);

                    if(version >= new Version("11.3"))
                        showDlg = false;
                }
            }
            catch
            {
                // Any exception above, including a matched version that Version cannot parse such
                // as one with a letter part, ends the removal with nothing changed.
                return;
            }

            if(showDlg)
            {
                string resourceList = String.Empty;

                resourceList += image.Name;

                // Collects every other INSTALLED resource that has no source, fonts included,
                // telling them apart from the chosen image by name.
                foreach(ResourceBase resource in _resources)
                {
                    if(resource.ResourceStatus == ResourceBase.ResourceState.INSTALLED
                        && !resource.SourceAvailable
                        && resource.Name != image.Name)
                    {
                        // The list always starts with the chosen image's name, so a separator
                        // comes before each further name.
                        if(resourceList.Length>0)
                            resourceList += ", ";

                        // Breaks the line when removeList already holds 5, 10, ... entries, so the
                        // first line holds the image plus four others and later lines hold five
                        // names each.
                        if(removeList.Count%5==0)
                            resourceList += "\n";

                        removeList.Add(resource);

                        resourceList += resource.Name;
                    }
                }

                // Asks only when other resources were collected; answering No leaves everything
                // unchanged.
                if(removeList.Count>1)
                {
                    string txt = "Removing a single font/graphic forces the removal of\nall downloaded fonts/graphics that have no source.\nThe following font(s)/graphic(s) have no source and will be removed:\n\n"
                    + resourceList
                    +"\n\nPress 'Yes' to remove the above font(s)/graphic(s).\nPress 'No' to continue.";

                    if(MessageBox.Show(txt, "Remove Fonts", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }
            }

            string ind;
            _resources.BeginBatchUpdate();

            foreach(object o in removeList)
            {
                ind = String.Empty;

                // The ID is the hash code of the type word plus short name plus name, e.g. "Font"
                // + 'F' + "ARIAL" hashes "FontFARIAL". Resources that are neither Font nor Image
                // keep an empty ID.
                if(o is Font)
                {
                    int hash = ("Font" + ((ResourceBase)o).ShortName + ((ResourceBase)o).Name).GetHashCode();
                    ind = hash.ToString();
                }
                else if(o is Image)
                {
                    ind = ("Image" + ((ResourceBase)o).ShortName + ((ResourceBase)o).Name).GetHashCode().ToString();
                }

                if(((ResourceBase)o).Name == image.Name || !((ResourceBase)o).SourceAvailable) // Auto removable resources
                    _resources.ChangeItemState(ind, ResourceBase.ResourceState.REMOVE);
                else // Install resource next time this download document is uploaded
                    _resources.ChangeItemState(ind, ResourceBase.ResourceState.NOTINSTALLED);
            }

            // Closing the batch before Accept means the device sees all the state changes
            // together.
            _resources.EndBatchUpdate();
            _device.Accept(); // Apply changes to device
        }

        /// <summary>
        /// One list row for an image. It keeps the image and its owning subsystem so that its
        /// remove tool can forward to ContextMenu_RemoveImage.
        /// </summary>
        public class ImageSSItem : ListItem //Internal subsystem class
        {
            private Icons _icons;
            private Image _relatedItem;
            private ImageSubsystem _subsystem;

            public ImageSSItem(Image image, ImageSubsystem subsystem) : base(image.Name, image.Name, "Image")
            {
                _subsystem = subsystem;
                _relatedItem = image;
                ItemHeaders = new ItemHeaders(new string[] {"Short name", "Size", "Description", "Source"}, new int[] {70, 50, 140, 125});
                ItemHeaders.FirstHeaderWidth = 75;
                // The name column is headed by the list's type (as the HCD lists do).
                ItemHeaders.Type = "Image";
                // Shows the short name with its code in hex, e.g. 'L' appears as "L (4c)".
                AddValue("Short name", String.Format("{0} ({1})", image.ShortName, ((byte)image.ShortName).ToString("x")));
                // Sizes of 1,048,576 bytes or more show in MB, smaller positive sizes in kb, and
                // zero or less as N/A; e.g. 1536 bytes shows as "1.5 kb".
                if(image.Size >= 1048576)
                {
                    AddValue("Size", String.Format("{0} MB", (image.Size/1048576.0).ToString("0.0")));
                }
                else if(image.Size > 0)
                {
                    AddValue("Size", String.Format("{0} kb", (image.Size/1024.0).ToString("0.0")));
                }
                else
                    AddValue("Size", "N/A");
                // An empty source path shows as "Not available".
                AddValue("Source", image.SourcePath.Length>0?image.SourcePath:"Not available");
                AddValue("Description", image.Description);
                _icons = IconStore.ImageIcons;

                // Images not yet installed get no remove tool, so this row cannot start their
                // removal.
                if(image.ResourceStatus != ResourceBase.ResourceState.NOTINSTALLED)
                    AddUiElement(new Quabedor.Fingerprint.Core.Tool("RemoveImage", "Removes current Image...", "Remove current Image.", new UiElementExecute(ContextMenu_RemoveImage)));
            }

            public override Icons Icons
            {
                get
                {
                    return _icons;
                }
            }

            public void ContextMenu_RemoveImage(object sender)
            {
                _subsystem.ContextMenu_RemoveImage(_relatedItem);
            }
        }
    }
}
