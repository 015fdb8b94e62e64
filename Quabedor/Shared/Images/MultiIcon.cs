using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quabedor.Shared.Images
{
	/// <summary>
	/// Reads an .ico file that holds several images (sizes and colour depths) and builds a single
	/// Icon from any one of them. A name is looked up as Resources\name.ico beside the program; a
	/// missing or unreadable file gives a set with no entries.
	/// </summary>
	public class MultiIcon
	{
		/// <summary>
		/// One image of the file, as its directory entry describes it.
		/// </summary>
		public class iconEntry
		{
			public int Width;
			public int Height;
			public int ColorCount;
			public int Planes;
			public int BitCount;
			public byte[] Data;
		}

		public ArrayList iconsInfo = new ArrayList();

		public MultiIcon(string IconName)
		{
			string path = Path.Combine(Path.Combine(System.Windows.Forms.Application.StartupPath, "Resources"), IconName + ".ico");
			if (File.Exists(path))
			{
				using (FileStream stream = File.OpenRead(path))
				{
					Read(stream);
				}
			}
		}

		public MultiIcon(Stream stream)
		{
			Read(stream);
		}

		private void Read(Stream stream)
		{
			try
			{
				BinaryReader reader = new BinaryReader(stream);
				long start = stream.Position;
				reader.ReadUInt16();                    // reserved
				if (reader.ReadUInt16() != 1)           // type 1: icon
					return;
				int count = reader.ReadUInt16();
				int[] sizes = new int[count];
				int[] offsets = new int[count];
				for (int i = 0; i < count; i++)
				{
					iconEntry entry = new iconEntry();
					entry.Width = reader.ReadByte();
					entry.Height = reader.ReadByte();
					entry.ColorCount = reader.ReadByte();
					reader.ReadByte();
					entry.Planes = reader.ReadUInt16();
					entry.BitCount = reader.ReadUInt16();
					sizes[i] = reader.ReadInt32();
					offsets[i] = reader.ReadInt32();
					// A byte of 0 stands for 256 pixels.
					if (entry.Width == 0) entry.Width = 256;
					if (entry.Height == 0) entry.Height = 256;
					iconsInfo.Add(entry);
				}
				for (int i = 0; i < count; i++)
				{
					stream.Position = start + offsets[i];
					((iconEntry)iconsInfo[i]).Data = reader.ReadBytes(sizes[i]);
				}
			}
			catch (Exception)
			{
				iconsInfo.Clear();
			}
		}

		/// <summary>
		/// Builds an Icon from the image at the index; an index past the end takes the last image,
		/// and a set with no images gives a blank icon.
		/// </summary>
		public Icon buildIcon(int index)
		{
			if (iconsInfo.Count == 0)
			{
				using (Bitmap blank = new Bitmap(32, 32))
				{
					return Icon.FromHandle(blank.GetHicon());
				}
			}
			iconEntry entry = (iconEntry)iconsInfo[Math.Min(index, iconsInfo.Count - 1)];
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms);
			writer.Write((ushort)0);
			writer.Write((ushort)1);
			writer.Write((ushort)1);
			writer.Write((byte)(entry.Width >= 256 ? 0 : entry.Width));
			writer.Write((byte)(entry.Height >= 256 ? 0 : entry.Height));
			writer.Write((byte)entry.ColorCount);
			writer.Write((byte)0);
			writer.Write((ushort)entry.Planes);
			writer.Write((ushort)entry.BitCount);
			writer.Write(entry.Data.Length);
			writer.Write(6 + 16);
			writer.Write(entry.Data);
			writer.Flush();
			ms.Position = 0;
			return new Icon(ms);
		}
	}
}
