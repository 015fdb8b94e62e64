using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Fensanor.IPL2700.Parameter;

namespace Quabedor.Fensanor.IPL2700.File
{
	/// <summary>
	/// Summary for Font.
	/// </summary>
	public class Font
	{
		bool _changed = false;
		long _fileSize = 0;
		bool _defaultFont = false;

		/// Path to convert a font to a downloadble file
		private string _downloadFileName = "";
		private string _downloadFilePath = System.Windows.Forms.Application.StartupPath;
		
		/// ###
		/// ### UNSAFE UNSAFE UNSAFE UNSAFE UNSAFE UNSAFE ### 
		/// ###
		[DllImport("IPLConverter.dll", EntryPoint="ConvertFile")]
		static extern int ConvertFile (
			fontnode _fontnode,
			[ MarshalAs(UnmanagedType.LPStr)] string filename);
		/// ###
 
		
		/// List of parameters of a single Font parameter
		/// this parameters can only be read from the device not set
		FontAccessParameter _FontAccess = new FontAccessParameter();
		FontPathParameter _FontPath = new FontPathParameter();
		FontNameParameter _FontName = new FontNameParameter();
		FontTypeParameter _FontType = new FontTypeParameter();
		FontFriendlyNameParameter _FontFriendlyName = new FontFriendlyNameParameter();
		FontNumberParameter _FontNumber = new FontNumberParameter();
		FontStorageOptParameter _FontStorageOpt = new FontStorageOptParameter();
		FontCharsetParameter _FontCharset = new FontCharsetParameter();
		FontSizeOptParameter _FontSizeOpt = new FontSizeOptParameter();
		FontPtSizeParameter _FontPtSize = new FontPtSizeParameter();
		FontHeightParameter _FontHeight = new FontHeightParameter();
		FontWidthParameter _FontWidth = new FontWidthParameter();
		FontDeleteParameter _FontDelete = new FontDeleteParameter();
		FontToFileParameter _FontToFile = new FontToFileParameter();

		public Font(){}
	
		public Font(string friendlyname, int number, string name, string type, int size, bool defaultfont)
		{
			// An empty friendly name falls back to the font name.
			if (friendlyname.Length<1) {friendlyname = name;}
			this.FontFriendlyName.FromString(friendlyname);
			this.FontNumber.FromString(number.ToString());
			this.FontName.FromString(name);
			// Type codes above 5 are mapped: 200 to 0, 301 and 400 to 1. Other codes above 5 leave
			// FontType at its default, and codes 0 to 5 are not set at all. int.Parse throws on
			// non-numeric text.
			int t = int.Parse(type);
			if (t>5)
			{
				switch (t)
				{
					case 200:
						this.FontType.FromString("0");
						break;
					case 301:
						this.FontType.FromString("1");
						break;
					case 400:
						this.FontType.FromString("1");
						break;
				}
			}
			this.FileSize = size;
			this.DefaultFont = defaultfont;
			InitParameter();
		}

		public Font(string friendlyname, int number, string name, int type, int size, bool defaultfont)
		{
			if (friendlyname.Length<1) {friendlyname = name;}
			this.FontFriendlyName.FromString(friendlyname);
			this.FontNumber.FromString(number.ToString());
			this.FontName.FromString(name);
			int t = type;
			if (t>5)
			{
				switch (t)
				{
					case 200:
						this.FontType.FromString("0");
						break;
					case 301:
						this.FontType.FromString("1");
						break;
					case 400:
						this.FontType.FromString("1");
						break;
				}
			}
			this.FileSize = size;
			this.DefaultFont = defaultfont;
			InitParameter();
		}

		public Font(int number, string name, string type, int size)
		{
			this.FontFriendlyName.FromString(name);
			// This overload passes the int itself, not its string form; it also leaves DefaultFont
			// false.
			this.FontNumber.FromString(number);
			this.FontName.FromString(name);
			int t = int.Parse(type);
			if (t>5)
			{
				switch (t)
				{
					case 200:
						this.FontType.FromString("0");
						break;
					case 301:
						this.FontType.FromString("1");
						break;
					case 400:
						this.FontType.FromString("1");
						break;
				}
			}
			this.FileSize = size;
			InitParameter();
		}

		/// <summary>
		/// Init all parameters
		/// </summary>
		public void InitParameter()
		{
			IParameter param;
			/// Add Change Handler to Parameters
			foreach (PropertyInfo p in GetProperties())
			{
				// Getter-only properties are taken to be the IParameter fields; every writable
				// property is skipped. A new read-only property that is not an IParameter would
				// make the cast throw.
				if (p.CanWrite==false)
				{
					param = (IParameter)p.GetValue(this, null);
					param.Change +=new ParameterEventHandler(param_Change);
				}
			}
		}

		/// <summary>
		/// All objects which were created manually have to be disposed
		/// </summary>
		public void Dispose()
		{
			IParameter param;
			/// Remove Change Handler from Parameters
			foreach (PropertyInfo p in GetProperties())
			{
				if (p.CanWrite==false)
				{
					param = (IParameter)p.GetValue(this, null);
					param.Change -=new ParameterEventHandler(param_Change);
					param = null;
				}
			}
		}

		public long FileSize
		{
			get{return _fileSize;}
			set{_fileSize = value;}
		}

		public string DownloadFileName
		{
			get{return _downloadFileName;}
			set{_downloadFileName = value;}
		}

		public string DownloadFilePath
		{
			get{return _downloadFilePath;}
			set{_downloadFilePath = value;}
		}

		public bool DefaultFont
		{
			get{return _defaultFont;}
			set{_defaultFont = value;}
		}

		public FontToFileParameter FontToFile
		{
			get { return this._FontToFile; }
		}
		public FontDeleteParameter FontDelete
		{
			get { return this._FontDelete; }
		}

		public FontWidthParameter FontWidth
		{
			get { return this._FontWidth; }
		}

		public FontHeightParameter FontHeight
		{
			get { return this._FontHeight; }
		}
		public FontPtSizeParameter FontPtSize
		{
			get { return this._FontPtSize; }
		}
		public FontSizeOptParameter FontSizeOpt
		{
			get { return this._FontSizeOpt; }
		}
		public FontCharsetParameter FontCharset
		{
			get { return this._FontCharset; }
		}
		
		public FontStorageOptParameter FontStorageOpt
		{
			get { return this._FontStorageOpt; }
		}
		public FontNumberParameter FontNumber
		{
			get { return this._FontNumber; }
		}
		public FontFriendlyNameParameter FontFriendlyName
		{
			get { return this._FontFriendlyName; }
		}
		public FontTypeParameter FontType
		{
			get { return this._FontType; }
		}
		public FontNameParameter FontName
		{
			get { return this._FontName; }
		}
		public FontAccessParameter FontAccess
		{
			get { return this._FontAccess; }
		}
		public FontPathParameter FontPath
		{
			get { return this._FontPath; }
		}
        
		/// <summary>
		/// Shortcut for reflection of all public properties of this object
		/// </summary>
		/// <returns>Array of public properties</returns>
		public PropertyInfo[] GetProperties()
		{
			return this.GetType().GetProperties();
		}

		/// <summary>
		/// Event handler for the Change event of the parameters
		/// This is how this object gets informed about a change 
		/// to set the general change status property of this object
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="e">Eventargs</param>
		void param_Change(object sender, ParameterEventArgs e)
		{
			this._changed = true;
		}

		/// <summary>
		/// Resets the changed member variable to false
		/// Sets only all value = false which can be changed by the user
		/// The otherone will allways be true if readonly
		/// </summary>
		public void ResetChangedStatus()
		{ 
			this._changed = false;
			IParameter param;
			foreach (PropertyInfo p in GetProperties())
			{
				if (p.CanWrite==false) 
				{
					param = (IParameter)p.GetValue(this, null);
					param.ResetChangedStatus();
				}
			}
		}

		/// <summary>
		/// Reads each parameter's Changed flag instead of the _changed field set by param_Change.
		/// </summary>
		public bool GetChangeStatus()
		{
			IParameter param;
			foreach (PropertyInfo p in GetProperties())
			{
				if (p.CanWrite==false) 
				{
					param = (IParameter)p.GetValue(this, null);
					if (param.Changed) {return true;}
				}
			}
			return false;
		}

		/// Convert a downloaded font into a IBF File
		public void ConvertToFile(int printHead)
		{
			fontnode fnode = new fontnode();
			// Every short.Parse throws when its parameter text is empty or not numeric, so all
			// fields need numeric values before conversion.
			fnode.wFontAccess = short.Parse(FontAccess.ToString());
			fnode.szFontPath = FontPath.ToString();
			fnode.szFontName = FontName.ToString();
			fnode.wFontType = short.Parse(FontType.ToString());
			fnode.szAppDescr = FontFriendlyName.ToString();
			fnode.wLoc = short.Parse(FontNumber.ToString());
			fnode.wStorageOpt = short.Parse(FontStorageOpt.ToString());
			fnode.wCharset = short.Parse(FontCharset.ToString());
			fnode.wSizeOpt = short.Parse(FontSizeOpt.ToString());
			// printHead is a percentage scale, e.g. point size 10 with printHead 200 gives 20; the
			// result is rounded to a short.
			fnode.wPtSize = Convert.ToInt16(float.Parse(FontPtSize.ToString()) * float.Parse(printHead.ToString()) / 100d);
			// Width is taken from FontWidth and height from FontHeight.
			fnode.fWidth = float.Parse(FontWidth.ToString()) * (printHead / 100f);
			fnode.fHeight = float.Parse(FontHeight.ToString()) * (printHead / 100f);

			// e.g. path C:\app and font 3 give C:\app\font3.IBF; an existing file of that name is
			// handed to the converter under the same name.
			this.DownloadFileName = this.DownloadFilePath + "\\font" + FontNumber.ToString() + ".IBF";

			// The converter returns 0 when it cannot write the file; that is thrown, so no font is added.
			if (ConvertFile(fnode, this.DownloadFileName) == 0)
			{
				throw new IOException("The font could not be converted to " + this.DownloadFileName + ".");
			}
		}
	}
	/// End of Class Font
}


    
/// Class used to call font convert dll
/// Values has to be set BEFORE calling the method
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public class fontnode
{
	public short wFontAccess;
	public string szFontPath;
	public string szFontName;
	public short wFontType;
	public string szAppDescr;
	public short wLoc;
	public short wStorageOpt;
	public short wCharset;
	public short wSizeOpt;
	public short wPtSize; /* font size in points   */
    public float fWidth;     /* font size in pixels */
    public float fHeight;
}
