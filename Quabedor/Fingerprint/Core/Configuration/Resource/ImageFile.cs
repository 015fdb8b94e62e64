/*
 * Models an image file resource whose host data is delivered as PCX bytes. SourceFileData passes a
 * .pcx host file through unchanged and converts any other host file to PCX at TargetResolution
 * through a temporary file, which a finally block deletes. Rotation and absolute size values are
 * stored here but not used by this conversion.
 */
using System;
using System.Text;
using Quabedor.Fingerprint.Core.Proxy;
using System.IO;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using Quabedor.Shared.ImageConverter;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
    public class ImageFile : File
    {
        private int _rotateClockwise;
        private int _absSizeX = -1;
        private int _absSizeY = -1;
        /// <summary>
        /// Passed to the converter as its resolution argument; it starts at 200.
        /// </summary>
        private int _targetResolution = 200;

        /// <summary>
        /// Uses only the item's name, not its parent directory, and keeps no printer-side info.
        /// </summary>
        public ImageFile(Proxy.FileSystemListParser.FileSystemItem item)
            : base(item.Name, item.Size, "Image")
        {            
        }
        
        public ImageFile(string name, int size, string desciption)
            : base(name, size, desciption)
        { 

        }
        public ImageFile(string name, int size, string desciption, string sourceFullName)
            : base(name, size, desciption, sourceFullName)
        {
        }

        public ImageFile(File file)
            : base(file.Name, file.Size, file.Description, file.SourceFullName)
        {
            this._fsi = file.Info;
            if (file.Description.Equals("File"))
            {
                _description = "Image";
            }

            // Only the target resolution is carried over from another ImageFile; rotation and
            // absolute sizes keep their defaults.
            if (file is ImageFile)
            {
                this.TargetResolution = ((ImageFile)file).TargetResolution;
            }
        }
        
        public override byte[] SourceFileData
        {
            get
            {
                byte[] data = null;

                // GetTempFileName creates the empty temporary file up front, and the finally block
                // deletes it whether or not conversion ran.
                string tmpFileName = Path.GetTempFileName();
                try
                {
                    Stream datastream = null;

                    // The last four characters are compared ignoring case, so "LOGO.pcx" is read
                    // directly while "logo.bmp" is converted. A path shorter than four characters
                    // throws here, and the catch turns that into null.
                    if (SourceFullName.Substring(SourceFullName.Length-4,4).ToUpper() == ".PCX")
                    {
                        datastream = new FileStream(this.SourceFullName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    }
                    else
                    {
                        Quabedor.Shared.ImageConverter.ImageConverter.Convert(this.SourceFullName, tmpFileName, Quabedor.Shared.ImageConverter.ImageConverter.SaveFormats.PCX, this._targetResolution);
                        datastream = new FileStream(tmpFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    }
                    BinaryReader reader = new BinaryReader(datastream);
                    data = reader.ReadBytes((int)reader.BaseStream.Length);
                    datastream.Close();
                }
                catch (Exception e)
                {
                }
                finally
                {
                    if (System.IO.File.Exists(tmpFileName))
                    {
                        System.IO.File.Delete(tmpFileName);
                    }
                }
                // Any failure, including a missing host file, ends here with null rather than an
                // exception.
                return data;
            }
        }

        public int RotateClockwise
        {
            get { return _rotateClockwise; }
            set { _rotateClockwise = value; }
        }

        public int AbsoluteSixeX
        {
            get { return _absSizeX; }
            set { _absSizeX = value; }
        }

        public int AbsoluteSixeY
        {
            get { return _absSizeY; }
            set { _absSizeY = value; }
        }

        internal int TargetResolution
        {
            get { return _targetResolution; }
            set { _targetResolution = value; }
        }
    }
}
