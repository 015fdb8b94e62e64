/*
 * A File subclass for font files; ResourceCol.CopyData wraps an incoming File in it to keep a
 * local font file's class.
 */
using System;
using Quabedor.Fingerprint.Core.Proxy;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Summary description for FontFile.
	/// </summary>
	public class FontFile: File
	{
		/// <summary>
		/// Unlike File, this takes the bare item name without its parent directory and stores no
		/// printer-side info.
		/// </summary>
		public FontFile(FileSystemListParser.FileSystemItem item): base(item.Name, item.Size, "Font")
		{
		}

		public FontFile(string name,int size, string desciption): base(name, size, desciption)
		{
		}

		public FontFile(string name,int size, string desciption, string sourceFullName): base(name, size, desciption, sourceFullName)
		{
		}

		public FontFile(File file): base(file.Name, file.Size, file.Description, file.SourceFullName)
		{
			_fsi = file.Info;
			if(file.Description.Equals("File"))
			{	// don't want identification issues
				_description = "Font";
			}
		}
	}
}
