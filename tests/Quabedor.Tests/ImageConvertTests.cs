using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.IO;
using ImageConverter = Quabedor.Shared.ImageConverter.ImageConverter;
using Xunit;

namespace Quabedor.Tests
{
	public class ImageConvertTests
	{
		/// <summary>
		/// A colour PNG, left half dark red and right half light yellow, becomes a 1-bpp BMP
		/// (black and white halves) and a PCX that keeps the source's colours (24 bits in three
		/// planes, run-length coded: one run of 20 equal bytes per half in each plane).
		/// </summary>
		[Fact]
		public void APngBecomesAOneBitBmpAndAPcx()
		{
			InProgram.Run(() =>
			{
			string folder = InProgram.NewHome();
			string png = Path.Combine(folder, "logo.png");
			using (var image = new Bitmap(40, 10))
			{
				using (Graphics g = Graphics.FromImage(image))
				{
					g.FillRectangle(new SolidBrush(Color.FromArgb(128, 0, 0)), 0, 0, 20, 10);
					g.FillRectangle(new SolidBrush(Color.FromArgb(255, 255, 200)), 20, 0, 20, 10);
				}
				image.Save(png, ImageFormat.Png);
			}

			string bmp = Path.Combine(folder, "logo.bmp");
			ImageConverter.Convert(png, bmp, ImageConverter.SaveFormats.BMP, 203);
			using (var result = new Bitmap(bmp))
			{
				Assert.Equal(PixelFormat.Format1bppIndexed, result.PixelFormat);
				Assert.Equal(new Size(40, 10), result.Size);
				Assert.Equal(Color.Black.ToArgb(), result.GetPixel(5, 5).ToArgb());
				Assert.Equal(Color.White.ToArgb(), result.GetPixel(35, 5).ToArgb());
			}

			string pcx = Path.Combine(folder, "logo.pcx");
			ImageConverter.Convert(png, pcx, ImageConverter.SaveFormats.PCX, 203);
			byte[] data = File.ReadAllBytes(pcx);
			Assert.Equal(new byte[] { 0x0A, 5, 1, 8 }, new[] { data[0], data[1], data[2], data[3] });
			Assert.Equal(39, data[8] | data[9] << 8);
			Assert.Equal(9, data[10] | data[11] << 8);
			Assert.Equal(3, data[65]);
			// First line: red plane 20 x 128 then 20 x 255, green 20 x 0 then 20 x 255, blue 20 x 0 then 20 x 200.
			Assert.Equal(new byte[] { 0xD4, 128, 0xD4, 255, 0xD4, 0, 0xD4, 255, 0xD4, 0, 0xD4, 200 }, data.Skip(128).Take(12).ToArray());
			});
		}

		/// <summary>
		/// A source that is not there: Convert throws, to be caught by its caller, and writes nothing.
		/// </summary>
		[Fact]
		public void AMissingSourceFileThrowsAndWritesNothing()
		{
			InProgram.Run(() =>
			{
			string folder = InProgram.NewHome();
			string target = Path.Combine(folder, "logo.pcx");
			Assert.Throws<FileNotFoundException>(() => ImageConverter.Convert(Path.Combine(folder, "missing.png"), target, ImageConverter.SaveFormats.PCX, 203));
			Assert.Throws<FileNotFoundException>(() => ImageConverter.Convert(Path.Combine(folder, "missing.bmp"), Path.Combine(folder, "logo.bmp"), ImageConverter.SaveFormats.BMP, 203));
			Assert.False(File.Exists(target));
			});
		}
	}
}
