/*
 * Reads printer configuration text into a Parameters object by regular expression. The constructor
 * first builds a table of name and pattern pairs, then pairs each property of the Parameters
 * object with the first table entry whose name equals the property's type name minus "Parameter",
 * and wraps each pair in a handler. Parse then runs each handler's pattern over the text and
 * writes the named "value" group of the first match back into its parameter. Properties with no
 * matching table entry, and patterns that find nothing, leave the parameter unchanged.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Reflection;

using Quabedor.Delta.IPL1060.ParameterHandler;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060
{
	public class ParameterParser
	{
		/// <summary>
		/// Object whose properties Parse fills; Dispose also disposes it.
		/// </summary>
		private Parameters _propertiesObj;
		/// <summary>
		/// Handlers in the order AssocParameters created them; Parse runs them in this order.
		/// </summary>
		private ArrayList _list;
		/// <summary>
		/// Lookup by name stops at the first entry with that name, so entry order decides which
		/// pattern a name gets.
		/// </summary>
		private ArrayList _listOfRegex; // List of RexEx that will be used to parse the printer config file

		public ParameterParser(Parameters propertiesObj)
		{
			this._propertiesObj = propertiesObj;
			this._list = new ArrayList(); // List of ParameterHandlers
			// The regex table must exist before AssocParameters runs, because it searches that
			// table for every property.
			MakeListOfRegEx();
			AssocParameters();
		}

		public void Dispose()
		{
			// After Dispose both lists and the Parameters reference are null, so a later Parse or
			// a second Dispose throws a NullReferenceException.
			this._listOfRegex.Clear();
			this._listOfRegex = null;

			this._list.Clear();
			this._list = null;

			this._propertiesObj.Dispose();
			this._propertiesObj = null;
		}

		public void Parse(string expression)
		{
			// Turning CRLF into LF keeps a trailing carriage return out of captured values: "."
			// matches "\r" but not "\n", so on "PS_NAME=abc\r\n" the group would otherwise be
			// "abc\r".
			expression = expression.Replace("\r\n", "\n");
			string regExStr = string.Empty;
			Regex regex;
			Match match;

			foreach (ParameterHandlerBase handler in _list)
			{
				try
				{
					regExStr = handler.CatchRegEx;
					// A new Regex is built for each handler on each call; Multiline makes ^ and $
					// match at line boundaries, and without IgnoreCase every pattern is
					// case-sensitive.
					regex = new Regex(regExStr, RegexOptions.Multiline);
					// Only the first match in the text is used, so later occurrences of the same
					// key are ignored.
					match = regex.Match(expression);

					// With the "(.+|)" form the group always takes part, so a bare "KEY=" writes
					// an empty string; when nothing matches, Write is not called and the parameter
					// keeps its value.
					if (match.Success)
						handler.Write(match.Groups["value"].Value);
				}
				catch (Exception e)
				{
					// Any failure, from a bad pattern or from the parameter's FromString, stops
					// the loop and reports the failing pattern and message; parameters handled
					// earlier keep the values already written.
					throw new ApplicationException(string.Format("Error parsing parameter with regular expresion:{0}\r\n\r\n", regExStr) + e.Message);
				}
			}
		}

		/// <summary>
		/// Associate all the fileds in Parameter class with a value and a regular expression
		/// </summary>
		private void AssocParameters()
		{
			string objName;
			IParameter parameter;
			foreach (PropertyInfo pInfo in this._propertiesObj.GetProperties())
			{
				// Every occurrence of "Parameter" is removed from the type name, so a property of
				// type PrintSpeedParameter looks up "PrintSpeed"; the Equals comparison is ordinal
				// and case-sensitive.
				objName = pInfo.PropertyType.Name.Replace("Parameter", "");
				string group = pInfo.PropertyType.Namespace.Replace("Parameter", "");

				// The cast is outside the try, so a property value that does not implement
				// IParameter throws out of the constructor.
				parameter = (IParameter)pInfo.GetValue(this._propertiesObj, null);

				// Linear scan of the whole table for each property.
				foreach (RegExType typeObj in this._listOfRegex)
				{
					if (typeObj.Name.Equals(objName))
					{
						try
						{
							// If building the handler throws, for example when the property value
							// is null and no delegate can be bound to it, the property is skipped
							// and gets no handler.
							ParameterHandlerBase handler = new ParameterHandlerObj(parameter, typeObj.RegEx);
							this._list.Add(handler);
							// Stopping at the first name match means a property never gets more
							// than one handler.
							break;
						}
						catch
						{
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates a list that contains a name of the parameter and the regular expression used to catch the parameter in a configuration file.
		/// </summary>
		private void MakeListOfRegEx()
		{
			// Patterns are unanchored unless they start with ^, so each can match anywhere in a
			// line, including inside a longer key that ends with the same text. Most capture
			// "(?<value>.+|)", which takes the rest of the line and may be empty; others restrict
			// the value to listed words or to digits.
			this._listOfRegex = new ArrayList();
			//---- Alert
			this._listOfRegex.Add(new RegExType("CutterAlert", @"cutter\((?<value>.+|)\)"));
			this._listOfRegex.Add(new RegExType("HeadLiftedAlert", @"headlifted\((?<value>.+|)\)"));
			this._listOfRegex.Add(new RegExType("NotifyWithAlert", "ALERT_SRV=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("OdometerAlert", @"odometer1\((?<value>.+|)\)"));
			this._listOfRegex.Add(new RegExType("PaperEndAlert", @"paperend\((?<value>.+|)\)"));
			this._listOfRegex.Add(new RegExType("PauseAlert", @"pause\((?<value>.+|)\)"));
			this._listOfRegex.Add(new RegExType("RibbonEndAlert", @"ribbonend\((?<value>.+|)\)"));
			this._listOfRegex.Add(new RegExType("SetupAlert", @"setup\((?<value>.+|)\)"));

			//---- COM
			this._listOfRegex.Add(new RegExType("Baudrate", @"SER-COM\,BAUDRATE,(?<value>.+|)"));
			// Closed alternatives accept only the listed values: "DATA BITS,8" captures "8", while
			// a line with any other value does not match and the parameter stays unchanged.
			this._listOfRegex.Add(new RegExType("Databits", @"SER-COM\,DATA BITS,(?<value>7|8)"));
			this._listOfRegex.Add(new RegExType("Parity", @"SER-COM\,PARITY,(?<value>.+|)"));
			// The plus in XON/XOFF+STATUS is escaped so it is matched literally and not read as a
			// quantifier.
			this._listOfRegex.Add(new RegExType("Protocol", @"SER-COM\,PROTOCOL,(?<value>XON/XOFF\+STATUS|XON_XOFF|STANDARD)"));
			this._listOfRegex.Add(new RegExType("Stopbits", @"SER-COM\,STOP BITS,(?<value>1|2)"));
			// The value starts on the line after "LANGUAGES=" and needs at least two
			// comma-separated words: "ENGLISH,FRENCH" matches, a single "ENGLISH" does not. After
			// Parse's normalisation only the "\n" branch can match.
			this._listOfRegex.Add(new RegExType("Languages", @"LANGUAGES=(\r\n|\n)(?<value>\w+(,\w+)+)"));


			//---- CONFIGURATION

			//<configuration>
			this._listOfRegex.Add(new RegExType("Cutter", @"CONFIGURATION\,CUTTER,(?<value>ENABLE|DISABLE|NOT INSTALLED)"));

			// Only digits are captured, e.g. "PRINT SPEED,6" gives "6".
			this._listOfRegex.Add(new RegExType("PrintSpeed", @"CONFIGURATION\,PRINT SPEED,(?<value>\d+)"));

			//<configuration>
			this._listOfRegex.Add(new RegExType("PwrupEmulation", @"CONFIGURATION\,PWRUP EMULATION,EMULATION MODE,(?<value>NONE|86XX-10MIL|86XX-15MIL)"));

			//-- end configuration


			//<com>
			this._listOfRegex.Add(new RegExType("ComInterface", @"COM\,INTERFACE,(?<value>IEEE 1284|USB DEVICE)"));
			this._listOfRegex.Add(new RegExType("UsbKeyboard", @"COM\,USB KEYBOARD,(?<value>US|SWEDISH|FRENCH|GERMAN)"));
			// Captures one word character, a hyphen and more word characters, e.g. "CPU A-12"
			// gives "A-12".
			this._listOfRegex.Add(new RegExType("CPUBoardRev", @"CPU (?<value>\w-[\w]+)"));

			//<media>
			this._listOfRegex.Add(new RegExType("Darkness", @"MEDIA \,DARKNESS,(?<value>\d+|-\d+)"));

			this._listOfRegex.Add(new RegExType("FormAdjDotsX", @"MEDIA \,FORM ADJ DOTS X,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("FormAdjDotsY", @"MEDIA \,FORM ADJ DOTS Y,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("LblLengthDots", @"MEDIA \,LBL LENGTH DOTS,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("LblRestPoint", @"MEDIA \,LBL REST POINT,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MediaType", @"MEDIA \,MEDIA TYPE,(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("DTonly", @"Paper\s+Type=(?<value>.+|)")); // this is for IPL 220 and 440 only

			this._listOfRegex.Add(new RegExType("PaperType", @"MEDIA \,PAPER TYPE,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Sensitivity", @"MEDIA \,SENSITIVITY,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TestFeedMode", @"MEDIA \,TESTFEED MODE,(?<value>.+|)"));

			//<medeion>
			this._listOfRegex.Add(new RegExType("Endofprintskipdistance", "\u000FD(?<value>\\d+)"));
			//<medeioff>
			this._listOfRegex.Add(new RegExType("LabelRestPoint", "\u000Ff(?<value>-?\\d+)"));
			//<medi25on>
			this._listOfRegex.Add(new RegExType("LabelRetract", "\u000FR(?<value>\\d+)"));
			//<medi43on>
			this._listOfRegex.Add(new RegExType("MediaFaultRecovery", "\u000Fe(?<value>\\d+)"));
			//<topoffmd>
			this._listOfRegex.Add(new RegExType("TopofForm", "\u000FF(?<value>-?\\d+)"));

			//<mediartt>
			this._listOfRegex.Add(new RegExType("Selfstrip", "\u000Ft(?<value>\\d+)"));

			//<RFID>
			this._listOfRegex.Add(new RegExType("RFIDEnable", @"RFID\,MODE,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("RFIDRetries", @"RFID\,RETRIES,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("RFIDTagAdjust", @"RFID\,TAGADJUST,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("RFIDVoidText", @"RFID\,VOIDTEXT,(?<value>.+|)"));

			//<jnpdev0id> ---------------------------------------------
			this._listOfRegex.Add(new RegExType("AvalancheAgentAddress", @"AVA_AGENT_ADDR=(?<value>.+|)"));
			// Only the lower-case words disable, manual or broadcast are captured.
			this._listOfRegex.Add(new RegExType("AvalancheEnablerMode", @"AVA_INP=(?<value>disable|manual|broadcast)"));
			this._listOfRegex.Add(new RegExType("AvalanchePassword", @"AVA_AGENT_PW=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("AvalanchePort", @"AVA_AGENT_PORT=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("AvalancheUser", @"AVA_AGENT_USER=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("PrinterName", @"PS_NAME=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SystemContact", @"SYS_CONT=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SystemLocation", @"SYS_LOC=(?<value>.+|)"));
			// The value is only what follows the fixed "admin," prefix.
			this._listOfRegex.Add(new RegExType("UserAllowedUpgrade", @"UserAllowedUpgrade=admin,(?<value>.+|)"));

			//<netlan> ---------------------------------------------
			this._listOfRegex.Add(new RegExType("NetworkType", @"# NETWORK,NETWORK TYPE,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("LastNetworkType", @"# NETWORK,NETWORK TYPE,(?<value>.+|)"));

			// <jnpsmtp0>
			this._listOfRegex.Add(new RegExType("MailFromAddress", @"ALERT_SND=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MailPort", @"SMTP_PORT=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MailServer", @"SMTP_ADDR=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MailSettingsinput", @"SMTP_INP=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MailToAddress", @"ALERT_REC=(?<value>.+|)"));

			//<jnpsnmp0>
			this._listOfRegex.Add(new RegExType("SNMPAuthenticationFailureTrap", @"SNMP_AUT=(?<value>DISABLE|ENABLE)"));
			// The leading "." needs some character other than a line break before READ_COM, so the
			// key cannot match at the very start of a line; e.g. "X.READ_COM=abc" gives "abc".
			this._listOfRegex.Add(new RegExType("SNMPReadCommunity", @".READ_COM=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SNMPReadWriteCommunity", @".WRT_COM=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SNMPSystemName", @"SYS_NAME=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TrapAddress", @"TRAPADDR=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TrapCommunity", @"TRAP_COM=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TrapEnableStatus", @"TRAP_ENABLE=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TrapFriendlyName", @"TRAP_TNAME=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TrapPort", @"TRAPPORT=(?<value>.+|)"));

			//<netzcfg>
			this._listOfRegex.Add(new RegExType("DefaultRouter", @"# NETWORK,DEFAULT ROUTER,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("IPAddress", @"# NETWORK,IP ADDRESS,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("NetworkType", @"# NETWORK,NETWORK TYPE,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("IPSelection", @"# NETWORK,IP SELECTION,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("NameServer", @"# NETWORK,NAMESERVER,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Netmask", @"# NETWORK,NETMASK,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("PortNumber", @"RTEL_PR1=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("PrimaryWINSServer", @"WINS_ADDR1=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SecondaryWINSServer", @"WINS_ADDR2=(?<value>.+|)"));

			//<netwifc>
			this._listOfRegex.Add(new RegExType("LineSpeed", @"Linespeed:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("VolatileStatistics", @"Volatile statistics:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("InputPackets", @"Input packets:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("InputErrors", @"Input errors:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("OutputPackets", @"Output packets:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("OutputErrors", @"Output errors:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("Collisions", @"Collisions:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("OctetsReceived", @"Octets received:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("OctetsSent", @"Octets sent:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("MulticastPacketsReceived", @"Multicast packets received:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("MulticastPacketsSent", @"Multicast packets sent:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("DroppedOnInput", @"Dropped on input:\s+(?<value>[\d\.]+)"));
			this._listOfRegex.Add(new RegExType("UnsupportedProtocol", @"Unsupported protocol:\s+(?<value>[\d\.]+)"));

			this._listOfRegex.Add(new RegExType("IPv6Address", @"# NETWORK,IPV6 ADDRESS,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("IPv6Selection", @"# NETWORK,IPV6 SELECTION,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("IPv6NameServer", @"# NETWORK,NAMESERVER6,(?<value>.+|)"));

			//<wifiwa0> ---------------------------------------------
			this._listOfRegex.Add(new RegExType("ActiveChannel", @"CHANNEL=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("WepOnOff", @"WEP=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ActiveWepKey", @"WEP -K=(?<value>.+|)")); //WEP -K=3434
			this._listOfRegex.Add(new RegExType("APMac", @"APMAC=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Region2", @"REGION=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SignalStrength", @"SIGNAL=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Speed", @"SPEED=(?<value>.+|)"));
			// SSID stops at the first character outside the listed set, such as a space, and may
			// be empty: "SSID=my net" gives "my".
			this._listOfRegex.Add(new RegExType("SSID", @"SSID=(?<value>[\w\!\@\#\$\%\^\&\*\(\)\+\-]*)"));
			this._listOfRegex.Add(new RegExType("Roaming", @"ROAMING=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("PwrMode", @"PWRMODE=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Auth", @"AUTH=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Channel", @"CHANNEL=(?<value>.+|)"));
			// With Multiline, ^ ties this pattern to the start of a line, so the "MODE=" inside
			// "PWRMODE=" does not match it.
			this._listOfRegex.Add(new RegExType("AdHoc", @"^MODE=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("EAPType", @"EAPType=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("EAPUser", @"EAPUser=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("InnerAuthentication", @"InnerAuthentication=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("OuterName", @"OuterName=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("RootCertificate", @"RootCertificate=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("RootPAC", @"RootPAC=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ServerCertificateValidation", @"ServerCertificateValidation=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ServerCommonName1", @"ServerCommonName1=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ServerCommonName2", @"ServerCommonName2=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("State", @"STATE=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("WPA", @"WPA=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("WPA2", @"WPA2=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("AUTH", @"AUTH=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ADHOC", @"MODE=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("CHANNEl", @"CHANNEl=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("HpJetAdmin", @"HPJETADMIN=(?<value>.+|)")); // HP JetAdmin


			//<jnpdev1id>
			this._listOfRegex.Add(new RegExType("SetupKey", @"SETUPKEY=(?<value>.+|)"));
		}
	}

	/// <summary>
	/// Immutable pairing of a table name with its pattern text; Name is compared against property
	/// type names and RegEx is handed to the handler unchanged.
	/// </summary>
	public class RegExType
	{
		private string _name;
		private string _regex;

		public RegExType(string name, string regex)
		{
			this._name = name;
			this._regex = regex;
		}

		public string Name
		{
			get { return this._name; }
		}

		public string RegEx
		{
			get { return this._regex; }
		}
	}
}
