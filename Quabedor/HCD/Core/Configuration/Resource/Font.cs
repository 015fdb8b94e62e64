/*
 * Describes a font resource with an alias and two groups of sizing values, Daldebex and IPL, plus
 * flags for download and alias use. The constructors choose the location: a printer list item
 * gives "Printer", a bare name gives "Non Resident", and the longer forms take the location from
 * the caller. HavePrinterSideInfo depends only on that location. Name, Size and Type read the
 * inherited fields that the constructors fill.
 */
using Quabedor.HCD.Core.Proxy;
using System;

namespace Quabedor.HCD.Core.Configuration.Resource
{
    public class Font : ResourceBase
    {
        String _fontID;
        String _language;
        String _shortName;
        String _aliasName;
        String _DaldebexPointSize;
        String _DaldebexWidth;
        String _DaldebexRotate;
        String _IPLPointSize;
        String _IPLHeight;
        String _IPLWidth;
        Boolean _remove = false;
        Boolean _hasAlias = false;
        Boolean _download = false;
        String _printerPath;

        /// <summary>
        /// Only the item's name is used; the path is empty and the size is 0.
        /// </summary>
        public Font(FontListParser.FontItem item)
            : base(item.Name, "", 0, "Printer")
        {
        }

        public Font(string name)
            : base(name, "", 0, "Non Resident")
        {
        }

        /// <summary>
        /// This base overload takes no type, so the type is stored only by the assignment below.
        /// </summary>
        public Font(string name, string path, string type, int size, string location)
            : base(name, path, size, location)
        {
            _name = name;
            _path = path;
            _type = type;
            _size = size;
            _location = location;
        }

        /// <summary>
        /// Passes the type to the base and also assigns every shared field directly. It then stores
        /// the alias and the Daldebex and IPL values as the strings given, without parsing them.
        /// </summary>
        public Font(string name, string path, string type, int size, string location, string aliasName, string DaldebexPointSize, string DaldebexWidth, string DaldebexRotate, string IPLPointSize, string IPLHeight, string IPLWidth)
            : base(name, path, type, size, location)
        {
            _name = name;
            _path = path;
            _type = type;
            _size = size;
            _location = location;

            _aliasName = aliasName;
            _DaldebexPointSize = DaldebexPointSize;
            _DaldebexWidth = DaldebexWidth;
            _DaldebexRotate = DaldebexRotate;
            _IPLPointSize = IPLPointSize;
            _IPLHeight = IPLHeight;
            _IPLWidth = IPLWidth;
        }

        /// <summary>
        /// Chains to the twelve-argument form, then sets FontID, ShortName and Language. These have
        /// no setters, so every other constructor leaves them null.
        /// </summary>
        public Font(string name, string path, string type, int size, string location, string fontID, string shortName, string language, string aliasName, string DaldebexPointSize, string DaldebexWidth, string DaldebexRotate, string IPLPointSize, string IPLHeight, string IPLWidth)
            : this(name, path, type, size, location, aliasName, DaldebexPointSize, DaldebexWidth, DaldebexRotate, IPLPointSize, IPLHeight, IPLWidth)
        {
            _fontID = fontID;
            _shortName = shortName;
            _language = language;
        }

        /// <summary>
        /// Compares the location exactly, with case, so "Printer" and every other value give false.
        /// </summary>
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

        /// <summary>
        /// Setting the alias does not change HasAlias; that flag is set on its own.
        /// </summary>
        public String Aliasname
        {
            get { return _aliasName; }
            set{ _aliasName = value; }
        }

        public override int Size
        {
            get { return _size; }
        }

        public override string Type
        {
            get { return _type; }
        }

        public String DaldeBexPointSize
        {
            get { return _DaldebexPointSize; }
            set { _DaldebexPointSize = value; }
        }

        public String DaldebexWidth
        {
            get { return _DaldebexWidth; }
            set { _DaldebexWidth = value; }
        }

        public String DaldebexRotate
        {
            get { return _DaldebexRotate; }
            set { _DaldebexRotate = value; }
        }

        public String IPLPointSize
        {
            get { return _IPLPointSize; }
            set { _IPLPointSize = value; }
        }

        public String IPLHeight
        {
            get { return _IPLHeight; }
            set { _IPLHeight = value; }
        }

        public String IPLWidth
        {
            get { return _IPLWidth; }
            set { _IPLWidth = value; }
        }

        public Boolean Remove
        {
            get { return _remove; }
        }

        public Boolean HasAlias
        {
            get { return _hasAlias; }
            set { _hasAlias = value; }
        }

        public Boolean Download
        {
            get { return _download; }
            set { _download = value; }
        }

        /// <summary>
        /// Download and PrinterPath change only through their setters; no constructor assigns them.
        /// </summary>
        public String PrinterPath
        {
            get { return _printerPath; }
            set { _printerPath = value; }
        }

        public String FontID
        {
            get { return _fontID; }
        }

        public String ShortName
        {
            get { return _shortName; }
        }

        public String Language
        {
            get { return _language; }
        }
    }
}
