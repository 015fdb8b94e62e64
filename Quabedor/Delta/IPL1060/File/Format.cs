// Joined from 052_QuabedorFensanorIPL2700/src/File/Format.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Written from the callers of Formats, IPLPrinter and the format dialogs, in the shape of Font.cs beside it.
using System;
using System.Reflection;
using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Delta.IPL1060.Parameter;

namespace Quabedor.Delta.IPL1060.File
{
	/// <summary>
	/// One label format in the printer or to be downloaded to it.
	/// </summary>
	public class Format
	{
		bool _changed = false;
		long _fileSize = 0;

		FormatNumberParameter _FormatNumber = new FormatNumberParameter();
		FormatFriendlyNameParameter _FormatFriendlyName = new FormatFriendlyNameParameter();
		FormatPathParameter _FormatPath = new FormatPathParameter();
		FormatDeleteParameter _FormatDelete = new FormatDeleteParameter();
		FormatToFileParameter _FormatToFile = new FormatToFileParameter();

		public Format()
		{
			InitParameter();
		}

		/// <summary>
		/// A format as listed by the printer: number, name, type and size in bytes.
		/// </summary>
		public Format(int number, string name, string type, int size)
		{
			this.FormatNumber.FromString(number.ToString());
			this.FormatFriendlyName.FromString(name);
			this.FormatPath.FromString(name);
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

		public long FileSize
		{
			get { return _fileSize; }
			set { _fileSize = value; }
		}

		public FormatNumberParameter FormatNumber { get { return _FormatNumber; } }
		public FormatFriendlyNameParameter FormatFriendlyName { get { return _FormatFriendlyName; } }
		public FormatPathParameter FormatPath { get { return _FormatPath; } }
		public FormatDeleteParameter FormatDelete { get { return _FormatDelete; } }
		public FormatToFileParameter FormatToFile { get { return _FormatToFile; } }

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
