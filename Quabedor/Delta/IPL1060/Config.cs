// Joined from 052_QuabedorFensanorIPL2700/src/Config.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;


namespace Quabedor.Delta.IPL1060
{
	/// <summary>
	/// Configuration of an IPL Device
	/// Use the constructor to initialize a configuration 
	/// with the relevant serial port (key) it is connected to
	/// </summary>
	public class Config
	{
		/// <summary>
		/// The key is fixed at construction and has no setter, so a Config stays tied to one port
		/// for its whole life.
		/// </summary>
		string _key; //serial port name of the physical connected printer
		int _ID;

		string _Model = "";
		string _Firmware = "";
		string _SerialNo = "";
		string _ConnectInfo = "";
		int _CommPort = 1;
		string _MemoryRAM = "";
		string _MemoryFlash = "";
		string _MACAddress = "";

		/// <summary>
		/// Both directory and file names are joined by plain concatenation, which is why the file
		/// names start with a backslash.
		/// </summary>
		string _workingDirectory = System.Windows.Forms.Application.StartupPath;
		string _fileName = @"\device.xml";
		string _diffFileName = @"\diff.xml";

		Options _options = new Options();
		Parameters _parameters = new Parameters();
		Files _files = new Files();

		public Config(string key)
		{
			_key = key;
		}

		public Config(string key, string workingDirectory)
		{
			_key = key;
			_workingDirectory = workingDirectory;
		}

		/// <summary>
		/// After Dispose the fields are null; the Options, Parameters and Files getters then create
		/// fresh empty objects rather than failing.
		/// </summary>
		public void Dispose()
		{
			_options.Dispose();
			_options = null;
			_parameters.Dispose();
			_parameters = null;
			_files.Dispose();
			_files = null;
		}

		/// <summary>
		/// Sets the factory default settings
		/// Instantiate all parameter objects again (only to make the code shorter)
		/// </summary>
		/// <param name="keepsettings"></param>
		public void FactoryDefault(bool keepsettings)
		{
			// Files is rebuilt instead of reset, so every font, format and image entry and every
			// Change subscription is dropped.
			Parameters.FactoryDefault(keepsettings);
			Files.Dispose();
			_files = null;
			_files = new Files();
		}

		/// <summary>
		/// Did any value of the configuration change
		/// </summary>
		/// <returns></returns>
		public bool GetChangeStatus()
		{
			// The non-short-circuit OR evaluates all three, so Files.GetChangeStatus always runs
			// and refreshes its cached flag.
			return Parameters.GetChangeStatus() | Files.GetChangeStatus() | Options.GetChangeStatus();
		}

		/// <summary>
		/// Resets the changed status of each parameter to false
		/// </summary>
		public void ResetChangedStatus()
		{
			this.Parameters.ResetChangedStatus();
            this.Files.ResetChangedStatus();
            this.Options.ResetChangedStatus();
		}

		public string Key
		{
			get { return _key; }
		}

		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public string Model
		{
			get { return _Model; }
			set { _Model = value; }
		}

		public string Firmware
		{
			get { return _Firmware; }
			set { _Firmware = value; }
		}

		public string SerialNo
		{
			get { return _SerialNo; }
			set { _SerialNo = value; }
		}

		public string ConnectInfo
		{
			get { return _ConnectInfo; }
			set { _ConnectInfo = value; }
		}

		public int CommPort
		{
			get { return _CommPort; }
			set { _CommPort = value; }
		}

		public string MemoryRAM
		{
			get { return _MemoryRAM; }
			set { _MemoryRAM = value; }
		}

		public string MemoryFlash
		{
			get { return _MemoryFlash; }
			set { _MemoryFlash = value; }
		}

		public string MACAddress
		{
			get { return _MACAddress; }
			set { _MACAddress = value; }
		}

		public string WorkingDirectory
		{
			get { return _workingDirectory; }
			set { _workingDirectory = value; }
		}

		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		public string DiffFileName
		{
			get { return _diffFileName; }
			set { _diffFileName = value; }
		}

		public Options Options
		{
			get
			{
				if (_options==null) {_options = new Options();};
				return _options; 
			}
		}

		public Parameters Parameters
		{
			get
			{
				if (_parameters==null) {_parameters = new Parameters();};
				return _parameters; 
			}
		}

		public Files Files
		{
			get
			{
				if (_files==null) {_files = new Files();};
				return _files; 
			}
		}

		/// <summary>
		/// Only builds the default path; nothing is written here.
		/// </summary>
		public string Export()
		{
			return WorkingDirectory + FileName;
		}

		/// <summary>
		/// Restores parameters and files only; identity fields and Options keep their current
		/// values.
		/// </summary>
		public void Import(string file)
		{
			HelpMethod hM = new HelpMethod();
			String text = hM.ReadFile(file);
			hM.DeSerialize(Parameters, text);
			Files.DeSerialize(text);
		}

		/// <summary>
		/// Import as above, but the printer's IP settings are kept unless the file is imported over
		/// a serial link (importConnection) and the import IP option is "Import": over the network
		/// a new address would cut the connection the import is made on.
		/// </summary>
		public void Import(string file, bool importConnection, string importIPOption)
		{
			IParameter[] ipParameters = new IParameter[] { Parameters.IPSelection, Parameters.IPAddress, Parameters.Netmask, Parameters.DefaultRouter, Parameters.NameServer, Parameters.IPv6Selection, Parameters.IPv6Address, Parameters.IPv6NameServer };
			string[] kept = new string[ipParameters.Length];
			for (int i = 0; i < ipParameters.Length; i++)
			{
				kept[i] = ipParameters[i].ToString();
			}
			Import(file);
			if (importConnection && importIPOption == "Import")
			{
				return;
			}
			for (int i = 0; i < ipParameters.Length; i++)
			{
				ipParameters[i].FromString(kept[i]);
			}
		}

		/// <summary>
		/// Serialize the configuration to an XML file
		/// </summary>
        public void Serialize()
        {
            Serialize(WorkingDirectory + FileName);
        }

		public void Serialize(string filename)
		{
            HelpMethod hM = new HelpMethod();
            // The PrintSet ID attribute takes the serial number, not the ID property.
            String outText = "<PrintSet Type=\"Device\" ID=\"" + SerialNo.ToString() + "\" FileFormat=\"1\">\r\n";
            outText += "<PrinterConfig>\r\n";
            // The order this, Options, Parameters, Files matches the order DeSerialize and Diff
            // read back the same text.
            outText += hM.SerializeObject(this);
            outText += hM.SerializeObject(Options);
            outText += hM.SerializeObject(Parameters);
            outText += Files.Serialize();
            outText += "</PrinterConfig>\r\n";
            outText += "</PrintSet>\r\n";
            hM.WriteFile(outText, filename);
        }

		public void DeSerialize()
		{
			DeSerialize(WorkingDirectory+FileName);
		}

		/// <summary>
		/// Deserialize an XML file and restore the object
		/// </summary>
		public void DeSerialize(string filename)
		{
            HelpMethod hM = new HelpMethod();
            string text = hM.ReadFile(filename);
            // Every part is read from the same whole-file text, so each deserializer has to find
            // its own section within it.
            hM.DeSerialize(this, text);
            hM.DeSerialize(Options, text);
            hM.DeSerialize(Parameters, text);

            Files.DeSerialize(text);
		}

        /// <summary>
        /// Compares all properties of this class with another instance
        /// serializes the difference to the specified file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="resultFilename"></param>
        public void Diff(string filename, string resultFilename)
        {
            HelpMethod hM = new HelpMethod();
            string text = hM.ReadFile(filename);
            string outText = "<DiffPrinterConfig>\r\n";
            // The same file is compared part by part; the result is wrapped in one
            // DiffPrinterConfig root element.
            outText += hM.DiffObject(this, text);
            outText += hM.DiffObject(Options, text);
            outText += hM.DiffObject(Parameters, text);
            outText += Files.Diff(text);
            outText += "</DiffPrinterConfig>\r\n";
            hM.WriteFile(outText, resultFilename);
        }
	}
}
