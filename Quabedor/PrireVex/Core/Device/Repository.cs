using System;
using System.Xml;
using System.IO;
using System.Reflection;
using Quabedor.Shared;
using PhysicalDeviceInfo = Quabedor.Fingerprint.Core.PhysicalDeviceInfo;

namespace Quabedor.PrireVex.Core.Device
{
	public class Repository : IDisposable
	{
		private bool _pendingChanges = false;
		private Configuration.Configset _configSet = null;
		private PhysicalDeviceInfo _pdi = null;
		private IDeviceInfo _deviceInfo = null;
		private IConnectionInfo _connectionInfo = new DisconnectedInfo( );
		private bool _preferConnectedMode = true;
		private bool _dirty = false;

		public Repository()
		{
		}

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion

		/// <summary>
		/// Indication that at least; the configset has changed, or that either the iDeviceInfo or 
		/// IConnectionInfo values have changed.
		/// </summary>
		public bool Dirty{ get{ return _dirty; } }

		public IDeviceInfo DeviceInfo
		{
			get { return _deviceInfo; }
			set { _deviceInfo = value; }
		}

		public IConnectionInfo ConnectionInfo
		{
			get{ return _connectionInfo; }
			set
			{
				_dirty = true;
				_connectionInfo = value;
			}
		}

		public bool PendingChanges
		{
			get{ return _pendingChanges; }
			set
			{
				_dirty = true;
				_pendingChanges = value;
			}
		}

		public bool PreferConnectedMode
		{
			get{ return _preferConnectedMode; }
			set
			{
				_dirty = true;
				_preferConnectedMode = value;
			}
		}

		public PhysicalDeviceInfo Pdi
		{
			get{ return _pdi; }
			set
			{
				_dirty = true;
				_pdi = value;
			}
		}

		public Configuration.Configset Configset
		{
			get{ return _configSet; }
			set
			{
				// make sure we only listen to one thing.
				try{ _configSet.Change -= new Configuration.ChangeEventHandler(_configSet_Change); }
				catch{}

				_configSet = value;
				_configSet.Change += new Configuration.ChangeEventHandler(_configSet_Change);
			}
		}

		/// <summary>
		/// Takes the complete dataset and writes it to disk.
		/// </summary>
		/// <param name="filename"></param>
		public void WriteXMLfile( string filename )
		{
			StreamWriter sw = new StreamWriter( filename );
			sw.Write( GetXML() );
			sw.Close();

			Configset.ResetChangedStatus();
			_dirty = false;
		}

		public string GetXML()
		{
			StringWriter sw = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter( sw );
			writer.Formatting = Formatting.Indented;
			try
			{
				writer.WriteStartDocument();

				writer.WriteStartElement("PrintSet");
				writer.WriteAttributeString("Type", "Device");

				writer.WriteAttributeString("ID", Pdi != null ? Pdi.SerialNo : "none");

				// until this changes.
				writer.WriteAttributeString("FileFormat", "1.0");

				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.PreserveWhitespace = true;

				// --- note below that this node is required.
				writer.WriteStartElement("State");
				writer.WriteAttributeString("PendingChanges", XmlConvert.ToString(_pendingChanges)  );
				writer.WriteAttributeString("PreferConnectedMode", XmlConvert.ToString(_preferConnectedMode) );
				writer.WriteEndElement();

				if( DeviceInfo != null )
				{
					writer.WriteStartElement("LogicalDeviceInfo");
					writer.WriteElementString( "DeviceID", DeviceInfo.DeviceId );
					writer.WriteElementString( "Model", DeviceInfo.Model );
					writer.WriteElementString( "Firmware", DeviceInfo.Firmware );
					writer.WriteElementString( "FirmwareAlias", DeviceInfo.GetAlias() );
					writer.WriteEndElement();
				}

				if( Pdi != null )
				{
					writer.WriteStartElement("PhysicalDeviceInfo");
					writer.WriteElementString( "Model", Pdi.Model );
					writer.WriteElementString( "Firmware", Pdi.Firmware );
					writer.WriteElementString( "Mac", Pdi.Mac );
					writer.WriteElementString( "Sn", Pdi.SerialNo );
					writer.WriteEndElement();
				}

				if( ConnectionInfo != null )
				{
					writer.WriteStartElement("ConnectionInfo");

					// when this is added to...make sure that you add the 'getter/setter pair'..as they are supported by reflection.
					PropertyInfo[] prop = ConnectionInfo.GetType().GetProperties();
					foreach( PropertyInfo info in prop )
					{
						// write value
						object value = info.GetValue( ConnectionInfo, null );
						writer.WriteAttributeString( info.Name, value != null ? value.ToString() : "" );
					}
					writer.WriteEndElement();
				}

				xmlDoc.LoadXml( Configset.GetXML() );
				XmlNode n = xmlDoc.SelectSingleNode("//Config");
				if( n != null )
					n.WriteTo( writer );

				// end the print datastore
				writer.WriteEndElement();
				writer.WriteEndDocument();

			}
			catch( Exception )
			{
				
			}
			finally
			{
				sw.Close();
			}

			return sw.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}

		public void LoadXmlFile( string filename )
		{
			StreamReader sr = new StreamReader(filename);
			string xml = sr.ReadToEnd();
			sr.Close();

			LoadXml( xml );
			_dirty = false;
		}

		public void LoadXml( string xml )
		{
			try
			{
				XmlDocument xmldoc = new XmlDocument( );
				xmldoc.XmlResolver = null;
				xmldoc.LoadXml( xml );

				XmlNode node = xmldoc.SelectSingleNode( "//ConnectionInfo" );
				if( node != null )
				{
					string commType = node.Attributes.GetNamedItem("CommType").Value;

					if( commType.Equals("Network") )
					{
						string ipAddress = node.Attributes.GetNamedItem("IPAddress").Value;
						int port = XmlConvert.ToInt32( node.Attributes.GetNamedItem("Port").Value );

						ConnectionInfo = new NetworkInfo( ipAddress, port );
					}
					else if( commType.Equals("Serial") )
					{
						string commPort = node.Attributes.GetNamedItem("CommPort").Value;
						int baudRate = XmlConvert.ToInt32( node.Attributes.GetNamedItem("BaudRate").Value );
						DataBits dataBits = (DataBits)Enum.Parse(typeof(DataBits), node.Attributes.GetNamedItem("DataBits").Value, true );
						StopBits stopBits = (StopBits)Enum.Parse(typeof(StopBits), node.Attributes.GetNamedItem("StopBits").Value, true );
						FlowControl flowControl = (FlowControl)Enum.Parse(typeof(FlowControl), node.Attributes.GetNamedItem("FlowControl").Value, true );
						Parity parity = (Parity)Enum.Parse(typeof(Parity), node.Attributes.GetNamedItem("Parity").Value, true );

						ConnectionInfo = new SerialInfo( commPort, baudRate, dataBits, stopBits, parity, flowControl );
					}
					else if( commType.Equals("USB") )
					{
						string vidPid = node.Attributes.GetNamedItem("VidPid").Value;
						string cpu = node.Attributes.GetNamedItem("CPU").Value;
						string printername = node.Attributes.GetNamedItem("WindowsPrinterName").Value;

						ConnectionInfo = new USBInfo( printername );
						((USBInfo)ConnectionInfo).VidPid = vidPid;
						((USBInfo)ConnectionInfo).CPU = cpu;
					}
					else if( commType.Equals("Disconnected") )
					{
						ConnectionInfo = new DisconnectedInfo( );
					}
				}

				node = xmldoc.SelectSingleNode( "//PhysicalDeviceInfo" );
				if( node != null )
				{
					string model = node.SelectSingleNode("Model").FirstChild != null ? node.SelectSingleNode("Model").FirstChild.Value : "";
					string firmware = node.SelectSingleNode("Firmware").FirstChild != null ? node.SelectSingleNode("Firmware").FirstChild.Value : "";
					string sn = node.SelectSingleNode("Sn").FirstChild != null ? node.SelectSingleNode("Sn").FirstChild.Value : "";
					string mac = node.SelectSingleNode("Mac").FirstChild != null ? node.SelectSingleNode("Mac").FirstChild.Value : "";

					Pdi = new PhysicalDeviceInfo( model, firmware, sn, mac );
				}

				node = xmldoc.SelectSingleNode( "//LogicalDeviceInfo" );
				if( node != null )
				{
					try
					{
						string model = node.SelectSingleNode("Model").FirstChild.Value;
						string firmware = node.SelectSingleNode("Firmware").FirstChild.Value;
						string deviceId = node.SelectSingleNode("DeviceID").FirstChild.Value;
						string firmwareAlias = node.SelectSingleNode("FirmwareAlias").FirstChild != null ? node.SelectSingleNode("FirmwareAlias").FirstChild.Value : "";
					}
					catch{}
				}

				node = xmldoc.SelectSingleNode( "//State" );
				if( node != null )
				{
					bool preferConnectedMode = XmlConvert.ToBoolean( node.Attributes.GetNamedItem("PreferConnectedMode").Value );
					bool pendingChanges = XmlConvert.ToBoolean( node.Attributes.GetNamedItem("PendingChanges").Value  );

					PreferConnectedMode = preferConnectedMode;
					PendingChanges = pendingChanges;
				}

				Configset.Options.LoadXml( xml );
				Configset.Parameters.LoadXml( xml );
				Configset.Resources.LoadXml( xml ); //this one matches the config.parameters.resources
			}
			catch( Exception )
			{
				
			}
		}

		private void _configSet_Change(object sender, Configuration.ChangeEventArgs e)
		{
			_dirty = true;
		}
	}
}
