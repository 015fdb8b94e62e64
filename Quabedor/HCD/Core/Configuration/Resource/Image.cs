/*
 * Describes an image resource with an alias and a printer path. Both short constructors set the
 * location to "Image". HavePrinterSideInfo needs "Non Resident", so it is true only when a longer
 * constructor receives that location. Name, Size and Type read the inherited fields directly.
 */
using Quabedor.HCD.Core.Proxy;
using System;

namespace Quabedor.HCD.Core.Configuration.Resource
{
    public class Image : ResourceBase
    {
        String _aliasName;
        String _printerPath;

        /// <summary>
        /// Only the item's name is taken; the size is 0 and the path is empty.
        /// </summary>
        public Image(ImageListParser.ImageItem item)
            : base(item.Name, "", 0, "Image")
        {
        }

        public Image(string name)
            : base(name, "", 0, "Image")
        {
        }

        public Image(string name, string path, int size, string location)
            : base(name, path, size, location)
        {
        }

        /// <summary>
        /// Assigns the shared fields again after the base call, then stores the alias.
        /// </summary>
        public Image(string name, string path, string type, int size, string location, string aliasName)
            : base(name, path, type, size, location)
        {
            _name = name;
            _path = path;
            _type = type;
            _size = size;
            _location = location;

            _aliasName = aliasName;
        }

        public override bool HavePrinterSideInfo
        {
            get
            {
                if (Location == "Non Resident")
                    return true;
                else
                    return false;
            }
        }

        public override string Name
        {
            get { return _name; }
        }

        public String Aliasname
        {
            get { return _aliasName; }
            set { _aliasName = value; }
        }

        public override int Size
        {
            get { return _size; }
        }

        public override string Type
        {
            get { return _type; }
        }

        public String PrinterPath
        {
            get { return _printerPath; }
            set { _printerPath = value; }
        }
    }
}
