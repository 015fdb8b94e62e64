/*
 * Extracts printer settings from a text dump by pairing each property of a Parameters object with
 * a named regular expression and writing the first match into that property's value. The
 * constructor fills the name-to-pattern table first. It then walks the Parameters properties,
 * strips "Parameter" from each property type's name and, on an exact name match, wraps the
 * property value and pattern in a handler kept in _list. Parse runs every handler's pattern over
 * the text, writing the value group on success and logging the handler type on a miss. The parser
 * owns the Parameters object and disposes it in Dispose.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Text;
using System.Reflection;
using Quabedor.TALRETOR.IPL1000.ParameterHandler;
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000
{
	/// <summary>
	/// Summary description for ParameterParser.
	/// </summary>
	public class ParameterParser
	{
		#region Privates
		private Parameters              _propertiesObj;
		/// <summary>
		/// Handlers in property order, one per property that found a table entry; properties
		/// without an entry never appear here and are never filled by Parse.
		/// </summary>
		private System.Collections.ArrayList  _list;
		/// <summary>
		/// Name-to-pattern table, filled once by MakeListOfRegEx and only read while handlers are
		/// built.
		/// </summary>
		private System.Collections.ArrayList _listOfRegex;
		/// <summary>
		/// Holds one message per missed pattern; a new builder replaces it at the start of every
		/// Parse, and it is null until then.
		/// </summary>
		private StringBuilder           _logg;
		#endregion
		#region Constructor
		public ParameterParser(Parameters propertiesObj)
		{
			_propertiesObj	=	propertiesObj;			
			_list			=	new System.Collections.ArrayList();
			// The table must exist before AssocParameters looks names up in it; with the two calls
			// swapped, construction would throw NullReferenceException.
			MakeListOfRegEx();
			AssocParameters();
		}
		#endregion
		#region Disposer
		/// <summary>
		/// Disposes the Parameters object passed to the constructor, so the caller must not use it
		/// afterwards; a later Parse on this parser throws because _list is null.
		/// </summary>
		public void Dispose()
		{
			_listOfRegex.Clear();
			_listOfRegex	=	null;
			_list.Clear();
			_list			=	null;
			_propertiesObj.Dispose();
			_propertiesObj	=	null;
		}
		#endregion
		#region Methods
		public void Parse(string expression)
		{
			_logg					=	new System.Text.StringBuilder();
			// With LF endings the captured values carry no trailing carriage return: '.' stops
			// only at '\n', so with CRLF input "PS_NAME=abc" would capture "abc\r".
			expression				=	expression.Replace("\r\n","\n");
			string reg				=	string.Empty;
			System.Text.RegularExpressions.Regex	e;
			System.Text.RegularExpressions.Match	m;
			// Each handler searches the whole text on its own, so the order of _list does not
			// change which values are found.
			foreach(ParameterHandler.ParameterHandlerBase ow in _list)
			{
				try
				{
					reg				=	ow.CatchRegEx;
					// Matching is case-sensitive, since only Multiline is set, and the pattern is
					// compiled again for each handler on every call.
					e				=	new System.Text.RegularExpressions.Regex(reg, RegexOptions.Multiline);
					// Match returns only the first occurrence, so when a key appears twice in the
					// text the earlier value is written.
					m				=	e.Match(expression);
					if(m.Success)
					{
						// Only the named group value is passed on; the table's "(?<value>.+|)"
						// form also matches an empty value, so "SYS_LOC=" at line end writes an
						// empty string.
						ow.Write(m.Groups["value"].Value);
					}
					else
					{
						// Write is not called on a miss, so that parameter keeps whatever value it
						// held before.
						this._logg.Append("Failed to grep data for " + ow.GetType().Name);
					}
				}
				catch(System.Exception Exc)
				{
					throw Exc;
				}

			}
		}
		public string Combine(string expression)
		{
			this._logg				=	new System.Text.StringBuilder();
			return _logg.ToString();
		}      
		#endregion
		#region PRIVATE Methods
		/// <summary>
		/// The table lookup is exact and case-sensitive once every "Parameter" substring is
		/// removed, e.g. a property of type PrintSpeedParameter finds the PrintSpeed entry; the
		/// first matching entry wins.
		/// </summary>
		private void AssocParameters()
		{
			string rName;
			System.Reflection.PropertyInfo[] pr  =	_propertiesObj.GetProperties();
			System.Reflection.PropertyInfo p;
			Shared.IParameter iparam;
			for(int i = 0; i < pr.Length; i++)
			{
				p			=	pr[i];
				rName		=	p.PropertyType.Name.Replace("Parameter","");
				string pa	=	p.PropertyType.Namespace.Replace("Parameter","");
				// Every property value must be an IParameter or null, otherwise the cast throws
				// and the constructor fails.
				iparam		=	(Shared.IParameter)p.GetValue(_propertiesObj, null);
				foreach(Quabedor.TALRETOR.IPL1000.RegExType rc in _listOfRegex)
				{
					if(rc.Name.Equals(rName))
					{
						try
						{
							object ia			=	new ParameterHandlerObj(iparam,rc.RegEx);
							_list.Add(ia);
							break;
						}
						catch(System.Exception)
						{
							// A handler that fails to build is dropped silently, and that property
							// gets no handler.
							break;
						}
					}
				}			
			}
		}
		/// <summary>
		/// Each pattern captures a named group value after a fixed key. Patterns with a list such
		/// as (7|8) or (NONE|86XX-10MIL|86XX-15MIL) match only text that begins with one of those
		/// values; anything else is a miss in Parse.
		/// </summary>
		private void MakeListOfRegEx()
		{
			_listOfRegex	=	new System.Collections.ArrayList();			
			// '.+' is greedy and backtracks to the last ')' on the line, e.g. "cutter(on)" yields
			// on.
			_listOfRegex.Add(new RegExType("CutterAlert","cutter\\((?<value>.+|)\\)"));
			_listOfRegex.Add(new RegExType("HeadLiftedAlert","headlifted\\((?<value>.+|)\\)"));
			_listOfRegex.Add(new RegExType("NotifyWithAlert","ALERT_SRV=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("OdometerAlert","odometer1\\((?<value>.+|)\\)"));
			_listOfRegex.Add(new RegExType("PaperEndAlert","paperend\\((?<value>.+|)\\)"));
			_listOfRegex.Add(new RegExType("PauseAlert","pause\\((?<value>.+|)\\)"));
			_listOfRegex.Add(new RegExType("RibbonEndAlert","ribbonend\\((?<value>.+|)\\)"));
			_listOfRegex.Add(new RegExType("SetupAlert","setup\\((?<value>.+|)\\)"));			
			// '\\,' is an escaped comma and matches a plain comma, e.g. "SER-COM,BAUDRATE,9600"
			// yields 9600.
			_listOfRegex.Add(new RegExType("Baudrate","SER-COM\\,BAUDRATE,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("Databits","SER-COM\\,DATA BITS,(?<value>7|8)"));
			_listOfRegex.Add(new RegExType("Parity","SER-COM\\,PARITY,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("Protocol","SER-COM\\,PROTOCOL,(?<value>XON/XOFF\\+STATUS|XON_XOFF|STANDARD)"));
			_listOfRegex.Add(new RegExType("Stopbits","SER-COM\\,STOP BITS,(?<value>1|2)"));
			_listOfRegex.Add(new RegExType("Cutter","CONFIGURATION\\,CUTTER,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("PrintSpeed","CONFIGURATION\\,PRINT SPEED,(?<value>\\d+)"));
			_listOfRegex.Add(new RegExType("PwrupEmulation","CONFIGURATION\\,PWRUP EMULATION,(?<value>NONE|86XX-10MIL|86XX-15MIL)"));
			// MEDIA keys need a space before the comma ("MEDIA ,"); Darkness also accepts a
			// leading minus, e.g. "MEDIA ,DARKNESS,-2" yields -2.
			_listOfRegex.Add(new RegExType("Darkness","MEDIA \\,DARKNESS,(?<value>\\d+|-\\d+)"));
			_listOfRegex.Add(new RegExType("FormAdjDotsX","MEDIA \\,FORM ADJ DOTS X,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("FormAdjDotsY","MEDIA \\,FORM ADJ DOTS Y,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("LblLengthDots","MEDIA \\,LBL LENGTH DOTS,(?<value>.+|)"));			
			_listOfRegex.Add(new RegExType("LblRestPoint","MEDIA \\,LBL REST POINT,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("MediaType","MEDIA \\,MEDIA TYPE,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("PaperLow","MEDIA \\,PAPER LOW,(?<value>.+|)"));			
			_listOfRegex.Add(new RegExType("PaperType","MEDIA \\,PAPER TYPE,(?<value>.+|)"));			
			_listOfRegex.Add(new RegExType("Sensitivity","MEDIA \\,SENSITIVITY,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("TestFeedMode","MEDIA \\,TESTFEED MODE,(?<value>.+|)"));			
			_listOfRegex.Add(new RegExType("Endofprintskipdistance","\u000FD(?<value>\\d+)"));
			_listOfRegex.Add(new RegExType("LabelRestPoint","\u000Ff(?<value>\\d+)"));
			_listOfRegex.Add(new RegExType("LabelRetract","\x0fR(?<value>\\d+)"));
			_listOfRegex.Add(new RegExType("MediaFaultRecovery","\u000Fe(?<value>\\d+)"));
			_listOfRegex.Add(new RegExType("TopofForm","\u000FF(?<value>\\d+)"));
			_listOfRegex.Add(new RegExType("Selfstrip","\x0ft(?<value>\\d+)"));
			_listOfRegex.Add(new RegExType("RFIDEnable","RFID,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("RFIDRetries","RFID,ON,RETRIES,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("RFIDTagAdjust","RFID,ON,TAGADJUST,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("RFIDVoidText","RFID,ON,VOIDTEXT,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("AvalancheAgentAddress","AVA_AGENT_ADDR=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("AvalancheEnablerMode","AVA_INP=(?<value>disable|manual|broadcast)"));
			_listOfRegex.Add(new RegExType("AvalanchePassword","AVA_AGENT_PW=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("AvalanchePort","AVA_AGENT_PORT=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("AvalancheUser","AVA_AGENT_USER=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("PrinterName","PS_NAME=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("SystemContact","SYS_CONT=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("SystemLocation","SYS_LOC=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("UserAllowedUpgrade","UserAllowedUpgrade=admin,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("MailFromAddress","ALERT_SND=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("MailPort","SMTP_PORT=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("MailServer","SMTP_ADDR=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("MailSettingsinput","SMTP_INP=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("MailToAddress","ALERT_REC=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("SNMPAuthenticationFailureTrap","SNMP_AUT=(?<value>DISABLE|ENABLE)"));
			// The leading '.' is a regex wildcard, so any one character must come before READ_COM.
			_listOfRegex.Add(new RegExType("SNMPReadCommunity",".READ_COM=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("SNMPReadWriteCommunity",".WRT_COM=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("SNMPSystemName","SYS_NAME=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("TrapAddress","TRAPADDR=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("TrapCommunity","TRAP_COM=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("TrapEnableStatus","TRAP_ENABLE=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("TrapFriendlyName","TRAP_TNAME=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("TrapPort","TRAPPORT=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("DefaultRouter","# NETWORK,DEFAULT ROUTER,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("IPAddress","# NETWORK,IP ADDRESS,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("IPSelection","# NETWORK,IP SELECTION,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("NameServer","# NETWORK,NAMESERVER,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("Netmask","# NETWORK,NETMASK,(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("PortNumber","RTEL_PR1=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("PrimaryWINSServer","WINS_ADDR1=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("SecondaryWINSServer","WINS_ADDR2=(?<value>.+|)"));
			// Whitespace of any length, even a line break, may follow the colon, and only digits
			// and dots are taken, e.g. "Collisions:    12" yields 12.
			_listOfRegex.Add(new RegExType("LineSpeed","Linespeed:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("VolatileStatistics","Volatile statistics:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("InputPackets","Input packets:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("InputErrors","Input errors:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("OutputPackets","Output packets:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("OutputErrors","Output errors:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("Collisions","Collisions:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("OctetsReceived","Octets received:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("OctetsSent","Octets sent:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("MulticastPacketsReceived","Multicast packets received:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("MulticastPacketsSent","Multicast packets sent:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("DroppedOnInput","Dropped on input:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("UnsupportedProtocol","Unsupported protocol:\\s+(?<value>[\\d\\.]+)"));
			_listOfRegex.Add(new RegExType("EAPPassword","EAPPasswordtype=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("EAPType","EAPType=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("EAPUser","EAPUser=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("InnerAuthentication","InnerAuthentication=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("OuterName","OuterName=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("PSK","PSK=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("RootCertificate","RootCertificate=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("RootCertificatePassword","RootCertificatePassword=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("ServerCertificateValidation","ServerCertificateValidation=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("ServerCommonName1","ServerCommonName1=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("ServerCommonName2","ServerCommonName2=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("State","STATE=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("WPA","WPA=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("HpJetAdmin","HPJETADMIN=(?<value>.+|)"));
			_listOfRegex.Add(new RegExType("SetupKey","SETUPKEY=(?<value>.+|)"));
		}
		#endregion
		#region Properties
		/// <summary>
		/// Throws NullReferenceException if read before the first Parse or Combine, because only
		/// those create _logg.
		/// </summary>
		public string Logg
		{
			get
			{
				return _logg.ToString();
			}
		}
		#endregion
	}
}
