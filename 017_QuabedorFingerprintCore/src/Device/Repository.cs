/*
 * Holds one printer's saved state: the connection, physical identity, preferred mode, pending flag
 * and a Configset. It writes this state to one XML document and reads it back. GetXML builds a
 * PrintSet root holding State, device info, connection info and the Configset's Config element.
 * LoadXml reads the same sections back and passes the whole text to the Configset's options,
 * parameters and resources. Setters and Configset change events raise a dirty flag that only a
 * file save or a file load clears.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Configuration;

namespace Quabedor.Fingerprint.Core.Device
{
	public class Repository : IDisposable
	{
		/// <summary>
		/// Starts as disconnected, so a new repository always has a connection to write out.
		/// </summary>
		private IConnectionInfo						_connectionInfo	= new DisconnectedInfo();
		private bool								_pendingChanges	= false;
		private bool								_preferConnectedMode=true;
		private Configset							_configSet		= null;
		private PhysicalDeviceInfo					_pdi			= null;
		private IDeviceInfo							_deviceInfo		= null;
		/// <summary>
		/// Set by every setter except DeviceInfo, and by Configset change events, even when a new
		/// value equals the old one.
		/// </summary>
		private bool								_dirty			= false;

		public Repository()
		{
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Tests if there are changes in the configurations after
		/// last save.
		/// </summary>
		public bool Dirty
		{
			get {return _dirty;}
		}

		public IDeviceInfo DeviceInfo
		{
			get {return _deviceInfo;}
			set {_deviceInfo = value;}
		}


		public IConnectionInfo ConnectionInfo
		{
			get {return _connectionInfo;}
			set {_dirty=true;_connectionInfo=value;}
		}

		public bool PendingChanges
		{
			get {return _pendingChanges;}
			set {_dirty=true;_pendingChanges = value;}
		}

		public bool PreferConnectedMode
		{
			get {return _preferConnectedMode;}
			set {_dirty=true;_preferConnectedMode = value;}
		}

		public PhysicalDeviceInfo Pdi
		{
			get {return _pdi;}
			set {_dirty=true;_pdi = value;}

		}

		public Configset Configset
		{
			get {return _configSet;}
			set 
			{
				try
				{
					// The old handler is removed first so that a replaced Configset no longer
					// marks this repository dirty; on the first assignment there is no set, and
					// the catch absorbs that failure. A null value throws when the handler is
					// attached.
					_configSet.Change -= new ChangeEventHandler(_configSet_Change);
				}
				catch
				{
				}

				_configSet = value;
				_configSet.Change += new ChangeEventHandler(_configSet_Change);
			}
		}

		public void WriteXMLfile(string filename)
		{
			// Needs a Configset, because the status reset below throws without one.
			string xml = GetXML();
			StreamWriter sw = new StreamWriter(filename);
			sw.Write(xml);	
			sw.Close();

			// write file and reset the dirty bit
			Configset.ResetChangedStatus();

			_dirty=false;
		}

		public string GetXML()
		{
			// Use text-writer to collect parameters
			StringWriter textWriter = new StringWriter();

			// Write into xml by XmlTextWriter,  note! user provides
			// stream
			XmlTextWriter	xmlWriter	= new XmlTextWriter(textWriter);
			xmlWriter.Formatting = Formatting.Indented;

			try
			{
				xmlWriter.WriteStartDocument();

				// For all items of configuration:
				xmlWriter.WriteStartElement("PrintSet");
				xmlWriter.WriteAttributeString("Type", "Device");
				// In traditional repository device sn is ID of config
				xmlWriter.WriteAttributeString("ID", (Pdi != null) ? Pdi.SerialNo : "none");
				// Provide XML parser compatability
				xmlWriter.WriteAttributeString("FileFormat", "1.0");

				// Use .NET under the hood, encapsulate it to hide it from Fingerprint ppm-code.
				XmlDocument xmldoc=new XmlDocument();
				// Keep the original whitespacing when saving the configset to file
				xmldoc.PreserveWhitespace=true;

				//
				// Write properties of Device.
				//
				xmlWriter.WriteStartElement("State");	
				xmlWriter.WriteAttributeString("PendingChanges",
					XmlConvert.ToString(_pendingChanges));
				xmlWriter.WriteAttributeString("PreferConnectedMode",
					XmlConvert.ToString(_preferConnectedMode));
				xmlWriter.WriteEndElement();

				if(DeviceInfo != null)
				{
					xmlWriter.WriteStartElement("LogicalDeviceInfo");	
					xmlWriter.WriteElementString("DeviceID",DeviceInfo.DeviceId);
					xmlWriter.WriteElementString("Model",DeviceInfo.Model);
					xmlWriter.WriteElementString("Firmware",DeviceInfo.Firmware);
					xmlWriter.WriteElementString("FirmwareAlias",DeviceInfo.GetAlias());
					xmlWriter.WriteEndElement();
				}

				if(Pdi != null)
				{
					xmlWriter.WriteStartElement("PhysicalDeviceInfo");	
					xmlWriter.WriteElementString("Model",Pdi.Model);
					xmlWriter.WriteElementString("Firmware",Pdi.Firmware);
					xmlWriter.WriteElementString("Mac",Pdi.Mac);
					xmlWriter.WriteElementString("Sn",Pdi.SerialNo);
					xmlWriter.WriteEndElement();
				}

				if(ConnectionInfo != null)
				{
					xmlWriter.WriteStartElement("ConnectionInfo");	

					// Every public property of the connection object becomes an attribute named
					// after it, which is how LoadXml later finds CommType, IPAddress, Port and the
					// serial settings. A property whose value is null makes ToString throw.
					PropertyInfo[] prop = ConnectionInfo.GetType().GetProperties();
					foreach(PropertyInfo entry in prop)
					{
						xmlWriter.WriteAttributeString(entry.Name,
							entry.GetValue(ConnectionInfo, null).ToString());
					}

					xmlWriter.WriteEndElement();
				}

				// Only the Config element of the Configset's own XML is copied in; if that XML has
				// none, PrintSet closes without configuration data.
				xmldoc.LoadXml(Configset.GetXML());
				
				XmlNode configNode=(XmlNode)xmldoc.SelectSingleNode("//Config");

				if(configNode != null)
				{
					configNode.WriteTo(xmlWriter);
				}

				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Exceptions above are passed on to the caller;
				// StringWriter still returns its text after Close.
				textWriter.Close();
			}

			// The StringWriter makes the writer declare utf-16, so the declaration is changed to
			// utf-8 to match WriteXMLfile's StreamWriter, which writes UTF-8 by default.
			return textWriter.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}

		public void LoadXmlFile(string filename)
		{
			// read the file
			StreamReader sr = new StreamReader(filename);
			string xml = sr.ReadToEnd();
			sr.Close();
			
			LoadXml(xml);
			// Loading goes through the setters that mark the repository dirty, so the flag is
			// cleared only afterwards.
			_dirty=false;
		}

		public void LoadXml(string xml)
		{
			// Any exception ends the load silently and leaves later sections, including the
			// Configset parts, as they were.
			try
			{
				XmlDocument xmldoc=new XmlDocument();
				// With no resolver, external resources that the document references are not
				// fetched while parsing.
				xmldoc.XmlResolver=null;
				xmldoc.LoadXml(xml);

				XmlNode node;

				node=(XmlNode)xmldoc.SelectSingleNode("//ConnectionInfo");
				if(node != null)
				{
					// An unknown CommType leaves the current connection unchanged, while a missing
					// attribute throws and stops the whole load.
					string connectionType=node.Attributes.GetNamedItem("CommType").Value;
					
					if(connectionType.Equals("Network"))
					{
						string ipAddress=node.Attributes.GetNamedItem("IPAddress").Value;
						int port=XmlConvert.ToInt32(node.Attributes.GetNamedItem("Port").Value);
					
						ConnectionInfo = new NetworkInfo(ipAddress,port);
					}
					else if(connectionType.Equals("Serial"))
					{
						string commPort=node.Attributes.GetNamedItem("CommPort").Value;
						int rate=XmlConvert.ToInt32(node.Attributes.GetNamedItem("BaudRate").Value);
						// Enum names are matched ignoring case, against the ToString text that
						// GetXML wrote.
						DataBits dbits=(DataBits)Enum.Parse(typeof(DataBits),node.Attributes.GetNamedItem("DataBits").Value, true);
						StopBits sbits=(StopBits)Enum.Parse(typeof(StopBits),node.Attributes.GetNamedItem("StopBits").Value, true);
						FlowControl fc=(FlowControl)Enum.Parse(typeof(FlowControl),node.Attributes.GetNamedItem("FlowControl").Value, true);
						Parity par=(Parity)Enum.Parse(typeof(Parity),node.Attributes.GetNamedItem("Parity").Value, true);
					
						ConnectionInfo = new SerialInfo(commPort,rate,dbits,sbits,par,fc);
					}
					else if(connectionType.Equals("Disconnected"))
					{
						ConnectionInfo = new DisconnectedInfo();
					}
				}

				node=(XmlNode)xmldoc.SelectSingleNode("//PhysicalDeviceInfo");
				if(node != null)
				{
					string model=node.SelectSingleNode("Model").InnerText;
					string firmware=node.SelectSingleNode("Firmware").InnerText;
					string sn=node.SelectSingleNode("Sn").InnerText;
					string mac=node.SelectSingleNode("Mac").InnerText;
					Pdi = new PhysicalDeviceInfo(model,firmware,sn,mac);
				}

				// Only used to compatible with ppm layer
				node=(XmlNode)xmldoc.SelectSingleNode("//LogicalDeviceInfo");
				if(node != null)
				{
					try
					{
						string model=node.SelectSingleNode("Model").FirstChild.Value;
						string firmware=node.SelectSingleNode("Firmware").FirstChild.Value;
						string devId=node.SelectSingleNode("DeviceID").FirstChild.Value;

						// User might not have alias for firmware written...
						if(node.SelectSingleNode("FirmwareAlias").FirstChild != null)
						{
							string firmwareAlias=node.SelectSingleNode("FirmwareAlias").FirstChild.Value;
						}
					}
					catch
					{
					}
				}

				node=(XmlNode)xmldoc.SelectSingleNode("//State");
				if(node != null)
				{
					bool preferConnectedMode=XmlConvert.ToBoolean(node.Attributes.GetNamedItem("PreferConnectedMode").Value);
					bool pendingChanges=XmlConvert.ToBoolean(node.Attributes.GetNamedItem("PendingChanges").Value);

					PreferConnectedMode = preferConnectedMode;
					PendingChanges = pendingChanges;
				}

				// Each part of the Configset receives the full document text, not just the Config
				// node, and the Configset must be set before loading.
				Configset.Options.LoadXml(xml);
				Configset.Parameters.LoadXml(xml);
				Configset.Resources.LoadXml(xml);
			}
			catch(Exception)
			{
			}
		}

		private void _configSet_Change(object sender, ChangeEventArgs e)
		{
			_dirty=true;
		}
	}
}
