/*
 * Holds the application's settings: the data and device folders, UI language, printer naming
 * options, IP import option, model name, firmware folder and last version. The constructor only
 * picks the data folder, either from the app config according to the OS major version or from a
 * fallback under the roaming application data folder; nothing is read from disk until LoadSettings
 * runs. EnsureDirectoriesExist has to run before LoadSettings or SaveSettings, because saving
 * writes settings.xml into the data folder. LoadSettings reads settings.xml, takes the language
 * from Language.ini beside the executable, and rewrites settings.xml when an element is missing.
 */
using System;
using System.Data;
using System.IO;
using System.IO.IsolatedStorage;
using System.IO.Compression;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Configuration;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD;

namespace Quabedor
{
	public class Settings
	{

		#region Enumerations

		/// <summary>
		/// The enum values are ordinals 1 to 12, not Windows locale IDs. LoadSettings maps the
		/// locale ID in Language.ini, noted beside each member, to a member.
		/// </summary>
		public enum Languages
		{
			English = 1, 		// 1033
			SimlifiedChinese =2,	// 2052
			German = 3, 			// 1031
			TraditionalChinese = 4, // 1028
			Spanish = 5,		// 1034
			French = 6,		// 1036
			Korean = 7, 		// 1042
			Italian = 8, 		// 1040
			Portuguese = 9, 	// 2070
			Russian = 10, 	// 1049
			Japanese = 11, // 1041
            Thai = 12 // 1054
		}

		#endregion

		#region Constant members

		/// <summary>
		/// Both SaveSettings() and LoadSettings() join this file name to the current
		/// ApplicationDataDirectory.
		/// </summary>
		const string SETTINGSFILE = "settings.xml";

		#endregion

		#region Member variables
		
		/// <summary>
		/// The constructor sets this to the data folder plus Devices. LoadSettings replaces it only
		/// with a folder named in the file that exists.
		/// </summary>
		private string _devicesWorkingDirectory = "";
		private string _applicationDataDirectory = "";
		private Settings.Languages _language= Settings.Languages.English;
		/// <summary>
		/// "0.0" is what a newly created settings file holds. LoadSettings parses it back with new
		/// Version, which needs at least major.minor.
		/// </summary>
		private Version _version = new System.Version("0.0");
        /// <summary>
        /// These defaults stay in effect until LoadSettings reads settings.xml, and they are what
        /// SaveSettings writes when the file has to be created.
        /// </summary>
        private string _changePrinterName = "No";
        private string _printerNamePrefix = "HONEYWELL";
        private string _printerNameSuffix = "SERIALNUMBER";
        private string _importIPOption = "NotImport";
        private string _modelName = "No";
        private string _firmwaresDirectory = "";

		#endregion

		#region Constructors

		public Settings(string settingsFile)
		{
            try
            {
                // Major version 6 or later selects the AppDataDirNT6 key, and earlier versions
                // select AppDataDir. A key absent from the config gives null, which is handled
                // below.
                if (int.Parse(Environment.OSVersion.Version.Major.ToString()) >= 6)
                {
                    this._applicationDataDirectory = ConfigurationManager.AppSettings["AppDataDirNT6"];
                }
                else
                {
                    this._applicationDataDirectory = ConfigurationManager.AppSettings["AppDataDir"];
                }
            }
            catch (System.IO.DirectoryNotFoundException e)
            {
                this._applicationDataDirectory = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrintSet5");
            }
            // A missing or empty config value falls back to a folder under the user's roaming
            // application data, the same folder the catch above uses.
            if (this._applicationDataDirectory == null || this._applicationDataDirectory.Length == 0)
            {
                this._applicationDataDirectory = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrintSet5");
            }
            // Derived once from the data folder chosen above; a later change to
            // ApplicationDataDirectory does not move it.
            this._devicesWorkingDirectory = System.IO.Path.Combine(this._applicationDataDirectory, "Devices");
		}

		#endregion

		#region Properties

		/// <summary>
		/// The setter accepts only an existing folder. Otherwise it throws
		/// DirectoryNotFoundException with a localized message built from a start text, the path
		/// and an end text.
		/// </summary>
		public string DevicesWorkingDirectory
		{
			set
			{
				if(Directory.Exists(value))
					this._devicesWorkingDirectory = value;
				else
					throw new DirectoryNotFoundException(((string.Format(Globals.GetString("Settings_ApplicationDataDirectory_DirectoryNotFound_Start") + "{0}" + Globals.GetString("Settings_ApplicationDataDirectory_DirectoryNotFound_End"),value))));
			}
			get
			{
				return this._devicesWorkingDirectory;
			}
		}

		/// <summary>
		/// Uses the same existence check as DevicesWorkingDirectory. Changing it moves where
		/// settings.xml is saved and loaded, but leaves DevicesWorkingDirectory unchanged.
		/// </summary>
		public string ApplicationDataDirectory
		{
			set
			{
				if(Directory.Exists(value))
					this._applicationDataDirectory = value;
				else
					throw new DirectoryNotFoundException((string.Format(Globals.GetString("Settings_ApplicationDataDirectory_DirectoryNotFound_Start") + "{0}" + Globals.GetString("Settings_ApplicationDataDirectory_DirectoryNotFound_End"),value)));
			}
			get 
			{
				return this._applicationDataDirectory;
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Writes every setting as a child element of a Settings root and overwrites the file at
		/// path. The element names must match the names LoadSettings looks up. XmlDocument.Save
		/// throws if the folder does not exist.
		/// </summary>
		private void SaveSettings(string path)
		{
			XmlDocument doc=new XmlDocument();
			XmlElement root=doc.CreateElement("Settings");
			doc.AppendChild(root);

			XmlElement element=doc.CreateElement("DevicesWorkingDirectory");
			root.AppendChild(element);
			element.InnerText = this._devicesWorkingDirectory;

			// Language is written as the enum member name, but LoadSettings does not read it back;
			// the language always comes from Language.ini.
			element=doc.CreateElement("Language");
			root.AppendChild(element);
			element.InnerText = this.Language.ToString();

            element = doc.CreateElement("ChangePrinterName");
            root.AppendChild(element);
            element.InnerText = this.ChangePrinterName;

            element = doc.CreateElement("PrinterNamePrefix");
            root.AppendChild(element);
            element.InnerText = this.PrinterNamePrefix;

            element = doc.CreateElement("PrinterNameSuffix");
            root.AppendChild(element);
            element.InnerText = this.PrinterNameSuffix;

            element = doc.CreateElement("ModelName");
            root.AppendChild(element);
            element.InnerText = this.ModelName;

            element = doc.CreateElement("ImportIPOption");
            root.AppendChild(element);
            element.InnerText = this.ImportIPOption;

            element = doc.CreateElement("FirmwaresDirectory");
            root.AppendChild(element);
            element.InnerText = this.FirmwaresDirectory;

			element=doc.CreateElement("Version");
			root.AppendChild(element);
			element.InnerText = this.PreviousVersion.ToString();

            doc.Save(path);
		}

		/// <summary>
		/// Creates deviceFolder under the current devices working directory. EnsureDirectoriesExist
		/// is the method that creates the working directory itself.
		/// </summary>
		public void CreateDeviceDirectory(string deviceFolder)
		{

			DirectoryInfo directoryInfo=new DirectoryInfo(this._devicesWorkingDirectory);
			directoryInfo.CreateSubdirectory(deviceFolder);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Always writes to settings.xml in the current ApplicationDataDirectory, whatever path was
		/// last loaded.
		/// </summary>
		public void SaveSettings()
		{
			this.SaveSettings(System.IO.Path.Combine(this._applicationDataDirectory, Settings.SETTINGSFILE));
			
		}

		/// <summary>
		/// Reads settings.xml at path in a fixed order and writes each value straight into its
		/// field or property, so a failure part way leaves the earlier values already applied. For
		/// example, take a file without a FirmwaresDirectory element: every earlier field has
		/// already been filled when the read fails. The rewrite in the catch then keeps those
		/// values and adds an empty FirmwaresDirectory.
		/// </summary>
		private void LoadSettings(string path)
		{
			try
			{
				string langid = "";
				string strPath = "";
				string strDevicesWorkingDirectory = "";

				XmlDocument doc=new XmlDocument();
				// With no resolver, Load does not fetch external DTDs or entities referenced by
				// the file.
				doc.XmlResolver = null;
				XmlNodeList list = null;
			
				// SaveSettings() writes to the path built from ApplicationDataDirectory, which is
				// the path the public LoadSettings passes in, so the Load below finds the new
				// file.
				if(!File.Exists(path))
					this.SaveSettings();
			
				doc.Load(path);
				list = doc.GetElementsByTagName("DevicesWorkingDirectory");


				// A missing element makes list[0] null. InnerText then throws
				// NullReferenceException and control goes to the catch at the end.
				strDevicesWorkingDirectory= list[0].InnerText;
				// A folder named in the file that no longer exists is ignored, and the
				// constructor's default is kept.
				if(Directory.Exists(strDevicesWorkingDirectory))
					this._devicesWorkingDirectory = strDevicesWorkingDirectory;
				/**
				* Load the current language id from the language.ini file.
				* Create the file if it doesn't exist.
				*/
				strPath=System.Windows.Forms.Application.StartupPath + "\\" + "Language.ini";
				// Language.ini sits in the executable's folder, not in ApplicationDataDirectory.
				if (File.Exists(strPath))
				{
					string userName = WindowsIdentity.GetCurrent().Name;
					// The reader is opened before the access-control step and is closed only by
					// the finally below.
					StreamReader sr = File.OpenText(strPath);
					String input;
					// The rules are added only to the in-memory FileSecurity object; nothing here
					// writes them back to the file. Where the platform has no Windows access
					// control (Mono), there is nothing to add them to.
					try
					{
						FileSecurity fileSecurity = File.GetAccessControl(strPath);
						fileSecurity.AddAccessRule ( new FileSystemAccessRule (userName, FileSystemRights.Read, AccessControlType.Allow) );
						fileSecurity.AddAccessRule ( new FileSystemAccessRule (userName, FileSystemRights.Write, AccessControlType.Allow) );
					}
					catch (SystemException) { }
					
					try
					{
						// Every line is scanned, so the last line containing LanguageID= wins.
						while((input=sr.ReadLine())!=null)
						{
							// Takes the four characters after the 11-character key; for example,
							// LanguageID=1041 gives 1041. The key may appear anywhere in the line,
							// and fewer than four characters after it make Substring throw.
							if (input.IndexOf("LanguageID=")>=0)
								langid=input.Substring(input.IndexOf("LanguageID=")+11,4);
						}
					}
					finally
					{
						sr.Close();
					}
				}
				else //Create language.ini file
				{
					// Creating the file needs write access to the executable's folder. The new
					// file selects English (1033).
					StreamWriter sw = new StreamWriter(strPath);
					sw.WriteLine("[Language]");
					sw.WriteLine("LanguageID=1033");
					sw.Close();

					langid = "1033";
				}
				// A Language.ini without a LanguageID= line also falls back to English.
				if (langid == "")
					langid = "1033";
				/**
				* Assign appropriate language to the settings object.
				*/
				switch (langid)
				{
					// Each case sets both the enum member and the display name kept in
					// Globals.CurrentLocalizedLanguage. Enum.Parse by name gives the same member
					// as the literal; for example, "Japanese" gives Languages.Japanese (11).
					case "1033":
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"English");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "English";
						break;
					case "2052":
                        this.Language = (Languages)System.Enum.Parse(typeof(Languages), "SimlifiedChinese");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "Chinese (Simplified)";
						break;
					case "1031":
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"German");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "German";
						break;
					case "1028":
                        this.Language = (Languages)System.Enum.Parse(typeof(Languages), "TraditionalChinese");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "Chinese (Traditional)";
						break;
					case "1034":
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"Spanish");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "Spanish";
						break;
					case "1036":
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"French");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "French";
						break;
					case "1042":
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"Korean");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "Korean";
						break;
					case "1040":
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"Italian");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "Italian";
						break;
					case "2070":
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"Portuguese");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "Portuguese";
						break;
					case "1049":
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"Russian");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "Russian";
						break;
					case "1041":
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"Japanese");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "Japanese";
						break;
                    case "1054":
                        this.Language = (Languages)System.Enum.Parse(typeof(Languages), "Thai");
                        Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "Thai";
                        break;
					// Any ID not listed above, such as 1043, falls back to English.
					default:
						this.Language = (Languages)System.Enum.Parse(typeof(Languages),"English");
						Quabedor.Shared.AppCfg.Globals.CurrentLocalizedLanguage = "English";
						break;
				}

				// new Version needs at least major.minor, so a value like "3" or non-numeric text
				// throws, and neither catch here handles that exception.
				list=doc.GetElementsByTagName("Version");
				this.PreviousVersion = new Version(list[0].InnerText);

                list = doc.GetElementsByTagName("ChangePrinterName");
                strPath = list[0].InnerText;
                this.ChangePrinterName = strPath;

                list = doc.GetElementsByTagName("PrinterNamePrefix");
                strPath = list[0].InnerText;
                this.PrinterNamePrefix = strPath;

                list = doc.GetElementsByTagName("PrinterNameSuffix");
                strPath = list[0].InnerText;
                this.PrinterNameSuffix = strPath;

                list = doc.GetElementsByTagName("ModelName");
                strPath = list[0].InnerText;
                this.ModelName = strPath;

                list = doc.GetElementsByTagName("ImportIPOption");
                strPath = list[0].InnerText;
                this.ImportIPOption = strPath;

                list = doc.GetElementsByTagName("FirmwaresDirectory");
                this.FirmwaresDirectory = list[0].InnerText;
			}

			catch(NullReferenceException e)
			{
				//We missed an element, re-create the settings file.
				//Assume a corrupt file and re-initialize.
				this.SaveSettings();
				// Loads again from the file just rewritten from the current fields, which now
				// holds every element.
				this.LoadSettings();
			}

			catch(XmlException e)
			{

			}

		}

		/// <summary>
		/// Loads from settings.xml in the current ApplicationDataDirectory. That directory must
		/// exist if the file has to be created.
		/// </summary>
		public void LoadSettings()
		{
			this.LoadSettings(System.IO.Path.Combine(this._applicationDataDirectory, Settings.SETTINGSFILE));
		}

		/// <summary>
		/// Call this before LoadSettings or SaveSettings. Directory.CreateDirectory also creates
		/// any missing parent folders.
		/// </summary>
		public void EnsureDirectoriesExist()
		{
			if(!Directory.Exists(this._applicationDataDirectory))
				Directory.CreateDirectory(this._applicationDataDirectory);
			if(!Directory.Exists(this._devicesWorkingDirectory))
				Directory.CreateDirectory(this._devicesWorkingDirectory);
		}
		#endregion
	
		#region Public properties

		public Languages Language
		{
			get
			{
				return this._language;
			}
			set
			{
				this._language=value;
			}
		}

		/// <summary>
		/// Filled from the Version element of settings.xml and written back to it by SaveSettings.
		/// </summary>
		public Version PreviousVersion
		{
			get
			{
				return this._version;
			}
			set
			{
				this._version=value;
			}
		}

        /// <summary>
        /// Whether allow to change the printer name.
        /// Applies to MobilePrinter_HCD.
        /// </summary>
        public string ChangePrinterName
        {
            get
            {
                return _changePrinterName;
            }
            set
            {
                this._changePrinterName = value;
            }
        }


        /// <summary>
        /// The prefix of the printer name.
        /// Applies to MobilePrinter_HCD.
        /// </summary>
        public string PrinterNamePrefix
        {
            get
            {
                return _printerNamePrefix;
            }
            set
            {
                this._printerNamePrefix = value;
            }
        }

        /// <summary>
        /// The sufix of the printer name.
        /// Applies to MobilePrinter_HCD.
        /// </summary>
        public string PrinterNameSuffix
        {
            get
            {
                return _printerNameSuffix;
            }
            set
            {
                this._printerNameSuffix = value;
            }
        }

        /// <summary>
        /// ModelName and ImportIPOption are plain strings that go through settings.xml unchanged;
        /// their defaults are "No" and "NotImport".
        /// </summary>
        public string ModelName
        {
            get
            {
                return this._modelName;
            }
            set
            {
                this._modelName = value;
            }
        }

        /// <summary>
        /// The folder the firmware wizard last took a firmware file from.
        /// </summary>
        public string FirmwaresDirectory
        {
            get { return _firmwaresDirectory; }
            set { _firmwaresDirectory = value; }
        }

        public string ImportIPOption
        {
            get
            {
                return this._importIPOption;
            }
            set
            {
                this._importIPOption = value;
            }
        }

		#endregion

	}
}
