// Written from the callers of Images, IPLPrinter and the graphic dialogs, in the shape of Font.cs beside it.
using System;
using System.Reflection;
using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Fensanor.IPL2700.Parameter;

namespace Quabedor.Fensanor.IPL2700.File
{
	/// <summary>
	/// One graphic in the printer or to be downloaded to it.
	/// </summary>
	public class Image
	{
		bool _changed = false;
		long _fileSize = 0;
		private string _downloadFileName = "";

		ImageNumberParameter _ImageNumber = new ImageNumberParameter();
		ImageFriendlyNameParameter _ImageFriendlyName = new ImageFriendlyNameParameter();
		ImagePathParameter _ImagePath = new ImagePathParameter();
		ImageTypeParameter _ImageType = new ImageTypeParameter();
		ImageStorageOptParameter _ImageStorageOpt = new ImageStorageOptParameter();
		ImageMagParameter _ImageMag = new ImageMagParameter();
		ImageRotationParameter _ImageRotation = new ImageRotationParameter();
		ImageHeightParameter _ImageHeight = new ImageHeightParameter();
		ImageWidthParameter _ImageWidth = new ImageWidthParameter();
		ImageDeleteParameter _ImageDelete = new ImageDeleteParameter();
		ImageToFileParameter _ImageToFile = new ImageToFileParameter();

		public Image()
		{
			InitParameter();
		}

		/// <summary>
		/// An image as listed by the printer: number, name, type and size in bytes.
		/// </summary>
		public Image(int number, string name, string type, int size)
		{
			this.ImageNumber.FromString(number.ToString());
			this.ImageFriendlyName.FromString(name);
			this.ImagePath.FromString(name);
			this.FileSize = size;
			InitParameter();
		}

		/// <summary>
		/// Adds the change handler to every parameter (the getter-only properties).
		/// </summary>
		public void InitParameter()
		{
			foreach (PropertyInfo p in GetProperties())
			{
				if (p.CanWrite == false)
				{
					IParameter param = (IParameter)p.GetValue(this, null);
					param.Change += new ParameterEventHandler(param_Change);
				}
			}
		}

		public void Dispose()
		{
			foreach (PropertyInfo p in GetProperties())
			{
				if (p.CanWrite == false)
				{
					IParameter param = (IParameter)p.GetValue(this, null);
					param.Change -= new ParameterEventHandler(param_Change);
				}
			}
		}

		/// <summary>
		/// Name of the file the image was saved to for a download (set by IPLPrinter).
		/// </summary>
		public string DownloadFileName
		{
			get { return _downloadFileName; }
			set { _downloadFileName = value; }
		}

		public long FileSize
		{
			get { return _fileSize; }
			set { _fileSize = value; }
		}

		public ImageNumberParameter ImageNumber { get { return _ImageNumber; } }
		public ImageFriendlyNameParameter ImageFriendlyName { get { return _ImageFriendlyName; } }
		public ImagePathParameter ImagePath { get { return _ImagePath; } }
		public ImageTypeParameter ImageType { get { return _ImageType; } }
		public ImageStorageOptParameter ImageStorageOpt { get { return _ImageStorageOpt; } }
		public ImageMagParameter ImageMag { get { return _ImageMag; } }
		public ImageRotationParameter ImageRotation { get { return _ImageRotation; } }
		public ImageHeightParameter ImageHeight { get { return _ImageHeight; } }
		public ImageWidthParameter ImageWidth { get { return _ImageWidth; } }
		public ImageDeleteParameter ImageDelete { get { return _ImageDelete; } }
		public ImageToFileParameter ImageToFile { get { return _ImageToFile; } }

		public PropertyInfo[] GetProperties()
		{
			return this.GetType().GetProperties();
		}

		void param_Change(object sender, ParameterEventArgs e)
		{
			this._changed = true;
		}

		public void ResetChangedStatus()
		{
			this._changed = false;
			foreach (PropertyInfo p in GetProperties())
			{
				if (p.CanWrite == false)
				{
					((IParameter)p.GetValue(this, null)).ResetChangedStatus();
				}
			}
		}

		public bool GetChangeStatus()
		{
			foreach (PropertyInfo p in GetProperties())
			{
				if (p.CanWrite == false)
				{
					if (((IParameter)p.GetValue(this, null)).Changed) return true;
				}
			}
			return false;
		}
	}
}
