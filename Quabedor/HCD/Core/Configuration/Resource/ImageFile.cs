/*
 * Describes an image resource built from a file-system listing item, explicit values or another
 * File, and adds rotation, absolute size and target resolution settings. SourceFileData loads the
 * whole source file into memory.
 */
using System;
using System.IO;
using Quabedor.HCD.Core.Proxy;

namespace Quabedor.HCD.Core.Configuration.Resource
{
	public class ImageFile : File
	{
		private int _rotateClockwise;

		/// <summary>
		/// Stays -1 until a size is assigned.
		/// </summary>
		private int _absSizeX = -1;

		private int _absSizeY = -1;

		private int _targetResolution = 200;

		public ImageFile(FileSystemListParser.FileSystemItem item)
			: base(item.Name, item.ParentDir, item.Size, "Image")
		{
		}

		public ImageFile(string name, string path, int size, string location)
			: base(name, path, size, location)
		{
		}

		public ImageFile(string name, string path, int size, string location, string sourceFullName)
			: base(name, path, size, location, sourceFullName)
		{
		}

		public ImageFile(File file)
			: base(file.Name, file.Path, file.Size, file.Location, file.SourceFullName)
		{
			_fsi = file.Info;
			// Copies of plain files are relabelled with the "Image" location, while any other
			// location is kept.
			if (file.Location.Equals("File"))
			{
				_location = "Image";
			}
			// Only an ImageFile source passes on its resolution, and rotation and absolute sizes
			// keep their defaults in every copy.
			if (file is ImageFile)
			{
				TargetResolution = ((ImageFile)file).TargetResolution;
			}
		}

		public override byte[] SourceFileData
		{
			get
			{
				// Stays null if opening or reading fails, because the exception is caught and
				// discarded.
				byte[] array = null;
				try
				{
					Stream input = new FileStream(SourceFullName, FileMode.Open, FileAccess.Read, FileShare.Read);
					BinaryReader binaryReader = new BinaryReader(input);
					array = binaryReader.ReadBytes((int)binaryReader.BaseStream.Length);
					input.Close();
				}
				catch (Exception)
				{
				}
				return array;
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
