/*
 * Holds a device's saved state, including connection info, system info, physical device identity,
 * the connected-mode preference and a config set, and writes it to or reads it from an XML
 * settings file. GetXML builds a PrintSet document from these parts plus the config set's Config
 * element. LoadXml parses them back, rebuilding the connection info from its CommType and the
 * device identity from system-info fields, then hands the whole text to the config set. The
 * setters of saved properties and the config set's Change event set Dirty, and the write methods
 * and LoadXmlFile clear it. Every XML method uses Configset, so it must be assigned first.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.Shared;
using Quabedor.Shared.Utilities;
using ChangeEventHandler = Quabedor.HCD.Core.Configuration.ChangeEventHandler;

namespace Quabedor.HCD.Core.Device
{
	public class Repository : IDisposable 
	{
		private	bool			_pendingChanges = false;
		/// <summary>
		/// Starts as disconnected, so GetXML writes a ConnectionInfo element even before a real
		/// connection is set.
		/// </summary>
		private IConnectionInfo _connectionInfo = new DisconnectedInfo();
		private Configset		_configSet;
		private PhysicalDeviceInfo _pdi;
		private bool			_preferConnectedMode = true;
		private SystemInfo		_SI;
		private string 			_printerTestLabels = "";
        private IDeviceInfo     _deviceInfo;
		/// <summary>
		/// Set by the setters below, except SysInfo, DeviceInfo, DevicePrinterSetting and
		/// PrinterTestLabels, and by config-set changes.
		/// </summary>
		private bool			_dirty = false;
		private PrinterSettings _devicePrinterSetting;
        
		public Repository()
		{
		}
		
		public void Dispose()
		{
		}

		public bool Dirty 
		{
			get 
			{ 
				return _dirty; 
			}
		}

		public IDeviceInfo DeviceInfo
		{
			get { return _deviceInfo; }
			set { _deviceInfo = value; }
		}

		public PrinterSettings DevicePrinterSetting
		{
			get { return _devicePrinterSetting; }
			set { _devicePrinterSetting = value; }
		}
		
		public IConnectionInfo ConnectionInfo
		{
			get { return _connectionInfo; }
			set 
			{ 
				_dirty = true; 
				_connectionInfo = value; 
			}
		}
	
		public bool PendingChanges
		{
			get { return _pendingChanges; }
			set 
			{ 
				_dirty = true;
				_pendingChanges = value; 
			}
		}

		public bool PreferConnectedMode
		{
			get { return _preferConnectedMode; }
			set 
			{ 
				_dirty = true;
				_preferConnectedMode = value; 
			}
		}

		public PhysicalDeviceInfo Pdi
		{ 
			get 
			{ 
				return _pdi; 
			}
			set 
			{
				_dirty = true;
				_pdi = value;
			}
		}

		public SystemInfo SysInfo
		{ 
			get 
			{ 
				return _SI; 
			}
			set 
			{
				_SI = value;
			}
		}

		public string PrinterTestLabels
		{ 
			get { return _printerTestLabels; }
			set { _printerTestLabels = value; }
		}

		public Configset Configset 
		{
			get { return _configSet; }
			set 
			{
				// The old set is detached first, so its later changes no longer mark this
				// repository dirty. A null value throws on the subscribe line below.
				if (_configSet!=null)
				{
					_configSet.Change -= new ChangeEventHandler(_configSet_Change);
				}
				_configSet = value;
				_configSet.Change += new ChangeEventHandler(_configSet_Change );
			}
		}


        public void WriteXMLfile(string filename)
        {
            PrinterSettings devicePrinterSettings = DevicePrinterSetting;
            // GetXML receives a local copy of the reference, so a settings object it assigns does
            // not flow back into DevicePrinterSetting.
            string xml = this.GetXML(ref devicePrinterSettings);
            StreamWriter writer = new StreamWriter(filename);
            writer.Write(xml);
            writer.Close();
            this.Configset.ResetChangedStatus();
            _dirty = false;
        }
        
        public PrinterSettings WriteXMLfile(string filename, string schemaFileName, string IPLAliasFileName, string DaldeBexAliasFileName)
        {
            PrinterSettings devicePrinterSettings = new PrinterSettings();
            devicePrinterSettings = DevicePrinterSetting;

			// The schema file is written before the settings file. The settings object GetXML
			// fills in is returned to the caller.
			StreamWriter schemaWriter = new StreamWriter(schemaFileName);
			schemaWriter.Write(this.GetXMLSchema());
			schemaWriter.Close();
            Configset.ResetChangedStatus();
            _dirty = false;


			string xml = this.GetXML(ref devicePrinterSettings);
			StreamWriter writer = new StreamWriter(filename);
			writer.Write(xml);
			writer.Close();
            Configset.ResetChangedStatus();
            _dirty = false;

            return devicePrinterSettings;
        }
        
        public string GetXMLSchema()
        {
            XmlDocument xmlconfigset = new XmlDocument();
            // Parsing the schema into an unused document makes malformed schema text throw
            // XmlException here; a null schema skips the check and null is returned.
            if (Configset.GetXMLSchema() != null)
            {
                xmlconfigset.LoadXml(this.Configset.GetXMLSchema());
            }
            
            return this.Configset.GetXMLSchema();
        }

        /// <summary>
        /// Builds the settings document; any failure while writing is passed on to the caller.
        /// </summary>
        public string GetXML(ref PrinterSettings deviceValue)
        {
            StringWriter stw = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(stw);
            writer.Formatting = Formatting.Indented;
            
            string strIdentifier;
            // The PrintSet ID is the device serial number, or "none" when no device identity is
            // set.
            if (this.Pdi != null)
            {
                strIdentifier = this.Pdi.SerialNo;
            }
            else
            {
                strIdentifier = "none";
            }
            
            try
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("PrintSet");
                writer.WriteAttributeString("Type","Device");
                writer.WriteAttributeString("ID",strIdentifier);
                writer.WriteAttributeString("FileFormat","1.0");
				XmlDocument doc = new XmlDocument();
				doc.PreserveWhitespace = true;

				writer.WriteStartElement("State");
				writer.WriteAttributeString("PreferConnectedMode",XmlConvert.ToString(_preferConnectedMode));	
				writer.WriteEndElement();

				XmlDocument sysdoc = new XmlDocument();
				// SysInfo must be set, or this line throws and the exception passes to the caller.
				sysdoc.LoadXml(this.SysInfo.Write());
				sysdoc.Save(writer);
				// When ConnectionInfo is null the element is left out, and LoadXml then keeps the
				// current connection info.
				if(this.ConnectionInfo!=null){
					writer.WriteStartElement("ConnectionInfo");
					PropertyInfo[] props = this.ConnectionInfo.GetType().GetProperties();
					foreach(PropertyInfo info in props){
						// Writes every public property as an attribute, so LoadXml must find
						// CommType and the type-specific names here; a null property value is written as "".
						object value = info.GetValue(this.ConnectionInfo, null);
						writer.WriteAttributeString(info.Name,value!=null ? value.ToString() : "");
					}
					writer.WriteEndElement();
				}
				
				writer.WriteStartElement("PrinterTestLabels");
				writer.WriteAttributeString("Labels",this.Configset.TestLabelString);
				writer.WriteEndElement();
				
				doc.LoadXml(this.Configset.GetXML(ref deviceValue));
				// Only the first Config element in the config set's XML is copied; if it has none,
				// the settings file simply has no Config section.
				XmlNode schemaDef = doc.SelectSingleNode("//Config");
				
				if(schemaDef!=null){
					schemaDef.WriteTo(writer);
				}                          
				
				writer.WriteEndElement();
				writer.WriteEndDocument();
			}

            catch(Exception)
            {
                throw;
            }
            finally
            {
                // Closing a StringWriter keeps its text, so ToString below still returns the whole
                // document.
                stw.Close();
            }

            // A StringWriter reports UTF-16, so the declaration first says utf-16. The replace
            // makes it say utf-8, which matches the StreamWriter default used by the write
            // methods.
            return stw.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
        }

        public PrinterSettings LoadXmlFile(string filename, string schemaFileName, ref SystemInfo si)
        {
			PrinterSettings ps = new PrinterSettings();
			
			// The schema is read and applied to the parameters before the settings file is loaded.
			StreamReader schemaReader = new StreamReader(schemaFileName);
			string xmlSchema = schemaReader.ReadToEnd();
			schemaReader.Close();
			LoadXmlSchema(xmlSchema);
			this.Configset.XmlSchema = xmlSchema;
			
        	StreamReader reader = new StreamReader(filename);
			string xml = reader.ReadToEnd();
			reader.Close();
			// si is replaced only when the file has a SystemInfo section; otherwise the caller's
			// value is left as it was.
			LoadXml(xml, ref ps, ref si);
			// Cleared after loading because the property setters used by LoadXml mark the
			// repository dirty.
			_dirty = false;
			return ps;
        }

        public void SetDeviceValueFromPC(PrinterSettings deviceValue)
        {
			// The second settings object is never read afterwards, so whatever the call puts into
			// it is dropped.
			PrinterSettings psDummy = new PrinterSettings();
			Configset.Parameters.SetDeviceValueFromPC(deviceValue, psDummy);
			
        }
        
        public void LoadXmlSchema(string xmlSchema)
        {
            this.Configset.Parameters.ReadConfigSchema(xmlSchema);
        }

        public void LoadXml(string xml, ref PrinterSettings deviceValue, ref SystemInfo si)
        {
			SystemInfo retval = new SystemInfo();
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities named in the file are not fetched.
				doc.XmlResolver = null;
				doc.LoadXml(xml);
				
				XmlNode node = doc.SelectSingleNode("//ConnectionInfo");
				if (node != null)
				{
					// Attribute names must match the ConnectionInfo property names GetXML writes.
					// A missing attribute throws and ends the load in the catch below. An unknown
					// CommType leaves the connection info unchanged.
					string connectionType = node.Attributes.GetNamedItem("CommType").Value;
					if (connectionType.Equals("Network"))
					{
						string address	= node.Attributes.GetNamedItem("IPAddress").Value;
						int port		= XmlConvert.ToInt32(node.Attributes.GetNamedItem("Port").Value);
						this.ConnectionInfo	= new NetworkInfo(address, port);
					}
					else if (connectionType.Equals("Serial"))
					{
						string commPort	= node.Attributes.GetNamedItem("CommPort").Value;
						int baudRate	= XmlConvert.ToInt32(node.Attributes.GetNamedItem("BaudRate").Value);
						DataBits db		= (DataBits)Enum.Parse(typeof(DataBits), node.Attributes.GetNamedItem("DataBits").Value, true);
						StopBits sb		= (StopBits)Enum.Parse(typeof(StopBits), node.Attributes.GetNamedItem("StopBits").Value, true);
						FlowControl fc	= (FlowControl)Enum.Parse(typeof(FlowControl), node.Attributes.GetNamedItem("FlowControl").Value, true);
						Parity pt		= (Parity)Enum.Parse(typeof(Parity), node.Attributes.GetNamedItem("Parity").Value, true);
						this.ConnectionInfo	= new SerialInfo(commPort, baudRate, db, sb, pt, fc);
					}
					else if (connectionType.Equals("USB"))
					{
						string vidPid		= node.Attributes.GetNamedItem("VidPid").Value;
						string cpu			= node.Attributes.GetNamedItem("CPU").Value;						
						string windowsPrinterName = node.Attributes.GetNamedItem("WindowsPrinterName").Value;
						
						// The constructor takes only the printer name, so VidPid and CPU are set
						// afterwards from the saved attributes.
						this.ConnectionInfo	= new USBInfo(windowsPrinterName);
						((USBInfo)this.ConnectionInfo).VidPid = vidPid;
						((USBInfo)this.ConnectionInfo).CPU = cpu;
					}
					else if (connectionType.Equals("Disconnected"))
					{
						this.ConnectionInfo	= new DisconnectedInfo();
					}
				}

				node = doc.SelectSingleNode("//SystemInfo");
				if (node != null)
				{
					XmlNodeList systemInfoValueList = node.ChildNodes;
		
					foreach (XmlNode childNode in systemInfoValueList)
					{
						// Each child element becomes a system-info entry keyed by its element
						// name.
						retval[childNode.Name] = childNode.InnerText;
					}
					si = retval;
					this.SysInfo = si;
				}
					
				// Without a SystemInfo section the current SysInfo is used; if that is null the
				// load ends in the catch.
				string model = this.SysInfo[SystemInfoType.ModelName];
				string firmware = this.SysInfo[SystemInfoType.FirmwareVersion];
				string serialno = this.SysInfo[SystemInfoType.SerialNumber];
				// The three MAC addresses are joined with commas, so "A", "" and "C" give "A,,C".
				string mac = this.SysInfo[SystemInfoType.EthernetMACAddress] +","+ this.SysInfo[SystemInfoType.BluetoothMACAddress] +","+ this.SysInfo[SystemInfoType.WifiMACAddress];
				this.Pdi = new PhysicalDeviceInfo(model, firmware, serialno, mac);
				
				node = doc.SelectSingleNode("//State");
				if (node != null)
				{
					bool preferConnectedMode	= XmlConvert.ToBoolean(node.Attributes.GetNamedItem("PreferConnectedMode").Value);
					this.PreferConnectedMode = preferConnectedMode;
				}
				
				node = doc.SelectSingleNode("//PrinterTestLabels");
				if (node != null)
				{
					this.Configset.TestLabelString = node.Attributes.GetNamedItem("Labels").Value;
				}

				// The full document text goes to both parameters and resources, and each reads its
				// own sections from it.
				this.Configset.Parameters.LoadXml(xml, ref deviceValue);
				this.Configset.Resources.LoadXml(xml);
			}
			catch (Exception)
			{
			}
		}

		private void _configSet_Change(object sender, ChangeEventArgs e)
		{
			_dirty=true;
		}
	}
}
