/*
 * A File for images whose transfer data is the source converted to TIFF at TargetResolution rather
 * than the raw bytes. ResourceCol.CopyData wraps incoming files in it, and the copy constructor
 * carries TargetResolution over only from another ImageFile.
 */
using System;
using System.IO;
using Quabedor.Fingerprint.Core.Proxy;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Summary description for ImageFile.
	/// </summary>
	public class ImageFile: File
	{
		private int		_rotateClockwise	= 0;
		private int		_absSizeX			= -1;
		private int		_absSizeY			= -1;
		private int		_targetResolution	= 200;

		/// <summary>
		/// Like FontFile, this uses the bare item name and stores no printer-side info.
		/// </summary>
		public ImageFile(FileSystemListParser.FileSystemItem item): base(item.Name, item.Size, "Image")
		{
		}

		public ImageFile(string name,int size, string desciption): base(name, size, desciption)
		{
		}

		public ImageFile(string name,int size, string desciption, string sourceFullName): base(name, size, desciption, sourceFullName)
		{
		}

		public ImageFile(File file): base(file.Name, file.Size, file.Description, file.SourceFullName)
		{
			_fsi = file.Info;
			if(file.Description.Equals("File"))
			{	// don't want identification issues
				_description = "Image";			
			}
			// Rotation and absolute sizes are not copied, so they keep their initial values.
			if(file is ImageFile)
			{
				TargetResolution = ((ImageFile)file).TargetResolution;
			}
		}


		/// <summary>
		/// byte data for the source file. 
		/// Override for files that need to convert source file data before we can transfer it
		/// </summary>
		public override byte[] SourceFileData
		{
			get
			{
				byte[]	data = null;
				// The conversion writes to a fresh temp file, which the finally block deletes
				// whether or not conversion succeeded.
				string tempFile = System.IO.Path.GetTempFileName();
				try
				{
					// Any failure in conversion or reading is swallowed and the getter returns
					// null instead of throwing, unlike File.SourceFileData.
					Shared.ImageConverter.ImageConverter.Convert(SourceFullName, tempFile, Shared.ImageConverter.ImageConverter.SaveFormats.Tiff, TargetResolution);
					Stream fs = new FileStream(tempFile,FileMode.Open,FileAccess.Read,FileShare.Read);
					BinaryReader br = new BinaryReader(fs);
					data = br.ReadBytes((int)br.BaseStream.Length);
					fs.Close();
				}
				catch(Exception)
				{
				}
				finally
				{
					if(System.IO.File.Exists(tempFile))
					{
						System.IO.File.Delete(tempFile);
					}
				}
				return data;
			}
		}

		public int RotateClockwise
		{
			get
			{
				return _rotateClockwise;
			}
			set
			{
				_rotateClockwise = value;
			}
		}

		public int AbsoluteSixeX
		{
			get
			{
				return _absSizeX;
			}
			set
			{
				_absSizeX = value;
			}
		}

		public int AbsoluteSixeY
		{
			get
			{
				return _absSizeY;
			}
			set
			{
				_absSizeY = value;
			}
		}

		internal int TargetResolution
		{
			get
			{
				return _targetResolution;
			}
			set
			{
				_targetResolution = value;
			}
		}
	}
}
