/*
 * Adds a settable printer path to the base resource metadata. Printer-side info is reported only
 * when the location is "Non Resident"; the base check on attached file info is not used.
 */
using System;

namespace Quabedor.HCD.Core.Configuration.Resource
{
	public class Alias : ResourceBase
	{
		string _printerPath = null;

		/// <summary>
		/// Calls the location overload, so location becomes "Alias", path is empty and size 0,
		/// which makes HavePrinterSideInfo false.
		/// </summary>
		public Alias(string name)  : base(name, "", 0, "Alias")
		{
		}

		public Alias(string name, string path, string type, int size)  : base(name, path, type, size)
		{
			_name							= name;
			_path							= path;
			_type							= type;
			_size							= size;
		}

		public override bool HavePrinterSideInfo
		{
			get
			{
				if (_location == "Non Resident")
					return true;

				return false;
			}
		}

		public override string Name
		{
			get { return _name; }
		}

		public override string Path
		{
			get { return _path; }
		}

		public override int Size
		{
			get { return _size; }
		}

		public override string Type
		{
			get { return _type; }
		}

		public string PrinterPath
		{
			get { return _printerPath; }
			set { _printerPath = value; }
		}

	} 
}
