// Written from the callers of Images, IPLPrinter and the graphic dialogs, in the shape of Font.cs beside it.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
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
		private string _downloadFilePath = "";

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

		/// <summary>
		/// Folder ConvertToFile writes the download file to (the configuration's working directory).
		/// </summary>
		public string DownloadFilePath
		{
			get { return _downloadFilePath; }
			set { _downloadFilePath = value; }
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

		/// <summary>
		/// Converts the picture at ImagePath into the IPL commands that store it as graphic
		/// ImageNumber, and writes them to DownloadFileName in DownloadFilePath; IPLPrinter sends
		/// that file on the next write. The picture is sized by ImageMag (storage option 1) or to
		/// ImageWidth x ImageHeight dots (storage option 2), turned by ImageRotation (0 to 3 for
		/// 0, 90, 180 and 270 degrees) and made black and white: a dot is black where the picture
		/// is darker than middle grey. Each row goes out as hex, eight dots a byte, first dot in
		/// the high bit.
		/// </summary>
		public void ConvertToFile()
		{
			StringBuilder text = new StringBuilder();
			using (Bitmap source = new Bitmap(ImagePath.ToString()))
			{
				int width;
				int height;
				if (ImageStorageOpt.ToString().Equals("2"))
				{
					width = (int)decimal.Parse(ImageWidth.ToString(), CultureInfo.InvariantCulture);
					height = (int)decimal.Parse(ImageHeight.ToString(), CultureInfo.InvariantCulture);
				}
				else
				{
					double mag = double.Parse(ImageMag.ToString(), CultureInfo.InvariantCulture);
					width = (int)Math.Round(source.Width * mag);
					height = (int)Math.Round(source.Height * mag);
				}
				using (Bitmap picture = new Bitmap(source, Math.Max(width, 1), Math.Max(height, 1)))
				{
					switch (ImageRotation.ToString())
					{
						case "1": picture.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
						case "2": picture.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
						case "3": picture.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
					}
					text.Append("<STX><ESC>P<ETX>");
					text.Append("<STX>G" + ImageNumber.ToString() + "," + ImageFriendlyName.ToString() + ";<ETX>");
					for (int y = 0; y < picture.Height; y++)
					{
						text.Append("<STX>u" + y.ToString() + ",");
						for (int x = 0; x < picture.Width; x += 8)
						{
							int dots = 0;
							for (int bit = 0; bit < 8; bit++)
							{
								if (x + bit < picture.Width && picture.GetPixel(x + bit, y).GetBrightness() < 0.5f)
								{
									dots |= 0x80 >> bit;
								}
							}
							text.Append(dots.ToString("X2"));
						}
						text.Append(";<ETX>");
					}
					text.Append("<STX>R<ETX>");
				}
			}
			this.DownloadFileName = this.DownloadFilePath + "\\image" + ImageNumber.ToString() + ".IPL";
			using (StreamWriter writer = new StreamWriter(this.DownloadFileName))
			{
				writer.Write(text.ToString());
			}
			this.FileSize = new FileInfo(this.DownloadFileName).Length;
		}
	}
}
