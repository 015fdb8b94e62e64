/*
 * Turns a printer's full parameter dump into values on a Parameters object. The constructor first
 * builds a list of name and pattern pairs, then pairs each property of the Parameters object with
 * one of them by its type name, wrapping the property's IParameter in a ParameterHandlerObj that
 * holds the pattern. Parse runs each handler's pattern over the dump and passes the captured
 * "value" group to the handler's Write, logging instead of throwing when a pattern misses or
 * fails. Construction throws if any pattern is left without a property, so the pattern list and
 * the Parameters properties must be kept in step.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using Quabedor.Carnival.IPL1160;
using Quabedor.Shared;
using Quabedor.Carnival.IPL1160.Shared;

using Quabedor.Carnival.IPL1160.ParameterHandler;

namespace Quabedor.Carnival.IPL1160
{
	public class ParameterParser
	{
		#region Fields

		/// <summary>
		/// Owned by this parser: Dispose disposes it as well.
		/// </summary>
		private Parameters _propertiesObj;
		/// <summary>
		/// Holds one ParameterHandlerObj per property that found a pattern; Parse walks these in
		/// the order AssocParameters added them, which follows GetProperties.
		/// </summary>
		private ArrayList _list;
		/// <summary>
		/// Consumed by AssocParameters, which removes each pattern once a property claims it, so
		/// after a successful constructor it is empty.
		/// </summary>
		private ArrayList _listOfRegex;

		#endregion

		#region Constructor

	  /// <summary>
	  /// Initializes a new instance of the <see cref="ParameterParser"/> class.
	  /// </summary>
	  /// <param name="propertiesObj">The properties obj.</param>
	  /// <param name="isNewWiFiModule">is new wifi module.</param>
		public ParameterParser(Parameters propertiesObj, bool isNewWiFiModule)
		{
			this._propertiesObj = propertiesObj;
			this._list = new ArrayList();
			// Must run before AssocParameters, which reads and trims this list; the flag picks
			// between the AdHoc and Mode entries, so the Parameters object has to expose the
			// matching property or the constructor throws.
			this.MakeListOfRegEx(isNewWiFiModule);
			this.AssocParameters();
		}

		#endregion

		#region Methods and Properties

	  /// <summary>
	  /// Releases unmanaged and - optionally - managed resources
	  /// </summary>
		public void Dispose()
		{
			// Calling Dispose a second time, or Parse after Dispose, hits these nulled fields and
			// throws NullReferenceException.
			this._listOfRegex.Clear();
			this._listOfRegex = null;
			this._list.Clear();
			this._list = null;
			this._propertiesObj.Dispose();
			this._propertiesObj = null;
		}

	  /// <summary>
	  /// Parses a full parameter dump from the printer.
	  /// </summary>
	  /// <param name="expression">The full parameter dump.</param>
		public void Parse(string expression)
		{
			expression = expression.Replace("\r\n", "\n");
			// Declared outside the loop's try so the catch can name the pattern that failed.
			string regexStr = string.Empty;

			// Cycle through the list of ParameterHandler objects
			foreach(ParameterHandlerBase handleObj in this._list)
			{
				try
				{
					// Use the regular expression provided by the ParameterHandler to catch it here
					regexStr = (handleObj as ParameterHandlerBase).CatchRegEx;
					// A new Regex is built from each handler's pattern on every call; an invalid
					// pattern throws here and is logged by the catch below, and the loop moves on
					// to the next handler.
					Regex regexObj = new Regex(regexStr, RegexOptions.Multiline);
					// Only the first match in the dump is used, and the patterns are unanchored,
					// so a key is found wherever it first appears in the text.
					Match match = regexObj.Match(expression);

					// If a match is found, then hand this off to the parameter handler
					if(match.Success)
					{
						// Any pattern containing "SSID=" takes this branch; in the list built
						// below only the SSID pattern does.
						if(regexObj.ToString().IndexOf("SSID=") >= 0) // HACK: to get SSID to work
						{
							// The SSID character class includes \s, which also matches newlines,
							// so the capture can run into the next line: "SSID=Lab Net\nROAMING=1"
							// captures "Lab Net\nROAMING", stopping at the "=".
							string ssid = match.Groups["value"].Value;
							ssid = ssid.Replace("\r", "");
							int stopIndex = ssid.IndexOf("\n");
							if(stopIndex >= 0)
							{
								// Keeps only the first line, so the example above becomes "Lab
								// Net".
								ssid = ssid.Substring(0, stopIndex);
							}

							(handleObj as ParameterHandlerBase).Write(ssid);
						}
						else
						{
							(handleObj as ParameterHandlerBase).Write(match.Groups["value"].Value);
						}
					}
					else
					{
						// A missing key is logged only as information and the handler's value is
						// left as it was.
						string message = "Parse for \"" + regexStr + "\" failed.";
						Logger.WriteToEventLog(message, EventLogEntryType.Information);
					}
				}
				catch(Exception ex)
				{
					// Exceptions thrown by the parameter's own write handler land here too; each
					// is logged and parsing continues with the remaining handlers.
					string message = String.Format("Error parsing parameter with regular expresion:{0}\r\n\r\n", regexStr) + ex.Message;
					Logger.WriteToEventLog(message, EventLogEntryType.Error);
				}
			}
		}

	  /// <summary>
	  /// Associates parameters with regular expressions
	  /// </summary>
		private void AssocParameters()
		{
			string paramStr;
			IParameter paramObj;
			RegExType regObj;
			object phObj;

			// Every property returned by GetProperties is read, and its value is cast to
			// IParameter, so a property whose value is not an IParameter throws an
			// InvalidCastException out of the constructor.
			foreach(PropertyInfo property in this._propertiesObj.GetProperties())
			{
				// Every "Parameter" in the type name is removed, not only a suffix: a type named
				// BaudrateParameter is matched against "Baudrate". A property whose name finds no
				// pattern gets no handler and is skipped silently.
				paramStr = property.PropertyType.Name.Replace("Parameter", "");
				string nameSpace = property.PropertyType.Namespace.Replace("Parameter", "");
				paramObj = (IParameter)property.GetValue(this._propertiesObj, null);
				regObj = null;

				foreach(RegExType r in this._listOfRegex)
				{
					// The comparison is exact and case-sensitive, and the first pattern with that
					// name wins.
					if(r.Name.Equals(paramStr))
					{
						// Set before the try, so the pattern is still removed below even if
						// building the handler throws and no handler is added.
						regObj = r;
						try
						{
							phObj = new ParameterHandlerObj(paramObj, r.RegEx);
							this._list.Add(phObj);
							break;
						}
						catch(Exception)
						{
							// Leaves the inner loop the same way as a success, so that property
							// simply has no handler.
							break;
						}
					}
				}

				// "Trim" the list of regex objects
				if(regObj != null)
				{
					// Removal waits until the inner foreach has finished, because changing an
					// ArrayList while enumerating it throws InvalidOperationException.
					this._listOfRegex.Remove(regObj);
				}
			}

			// Any regular expression left over means there is a mismatch between the parameters and regular expressions
			if(this._listOfRegex.Count != 0)
			{
				// Throws on the first leftover entry, so only one missing parameter is named per
				// failure.
				foreach(RegExType r in this._listOfRegex)
				{
					string message = "Error in AssocParameters(): Parameter " + r.Name + "Parameter was not found";
					throw new ApplicationException(message);
				}
			}
		}

	  /// <summary>
	  /// Makes the list of Regular expressions.
	  /// </summary>
	  /// <param name="isNewWiFiModule">Some regular expressions need to be changed for the new Wifi module.</param>
		private void MakeListOfRegEx(bool isNewWiFiModule)
		{
			this._listOfRegex = new ArrayList();

			// Every pattern must define a group named "value"; Parse reads only that group. The
			// "(?<value>.+|)" form also accepts an empty value, so "PS_NAME=\n" matches and an
			// empty string is written.
			this._listOfRegex.Add(new RegExType("DoorOpenAlert", "headlifted\\((?<value>.+|)\\)"));
			this._listOfRegex.Add(new RegExType("NotifyWithAlert", "ALERT_SRV=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("OdometerAlert", "odometer1\\((?<value>.+|)\\)"));
			this._listOfRegex.Add(new RegExType("PaperEndAlert", "paperend\\((?<value>.+|)\\)"));
			this._listOfRegex.Add(new RegExType("PauseAlert", "pause\\((?<value>.+|)\\)"));
			this._listOfRegex.Add(new RegExType("SetupAlert", "setup\\((?<value>.+|)\\)"));

			this._listOfRegex.Add(new RegExType("Baudrate", "SER-COM\\,BAUDRATE,(?<value>.+|)"));
			// Alternatives like these limit the accepted values; a dump showing "DATA BITS,9" does
			// not match and is only logged.
			this._listOfRegex.Add(new RegExType("Databits", "SER-COM\\,DATA BITS,(?<value>7|8)"));
			this._listOfRegex.Add(new RegExType("Parity", "SER-COM\\,PARITY,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Protocol", "SER-COM\\,PROTOCOL,(?<value>XON/XOFF\\+STATUS|XON_XOFF|STANDARD)"));
			this._listOfRegex.Add(new RegExType("Stopbits", "SER-COM\\,STOP BITS,(?<value>1|2)"));

			// Needs a line break straight after "LANGUAGES=" and at least two comma-separated
			// words: "LANGUAGES=\nENGLISH,FRENCH" yields "ENGLISH,FRENCH", while a single language
			// does not match.
			this._listOfRegex.Add(new RegExType("Languages", "LANGUAGES=(\\r\\n|\\n)(?<value>\\w+(,\\w+)+)"));

			this._listOfRegex.Add(new RegExType("PrintSpeed", "CONFIGURATION\\,PRINT SPEED,(?<value>\\d+)"));
			this._listOfRegex.Add(new RegExType("PwrupEmulation",
			                                    "CONFIGURATION\\,PWRUP EMULATION\\,EMULATION MODE\\,(?<value>NONE|86XX-10MIL|86XX-15MIL)"));

			this._listOfRegex.Add(
				new RegExType("Orientation", "DISPLAY\\,ORIENTATION\\,(?<value>NORMAL|ROTATED)"));
			this._listOfRegex.Add(new RegExType("Contrast", "DISPLAY\\,CONTRAST,(?<value>LOW|MEDIUM|HIGH)"));

			this._listOfRegex.Add(new RegExType("PowerSleep",
			                                    "POWER\\,SLEEP TIMER,(?<value>ALWAYS OFF|5 SECONDS|10 SECONDS|20 SECONDS|30 SECONDS|60 SECONDS|ALWAYS ON)"));
			this._listOfRegex.Add(new RegExType("PowerStandby",
			                                    "POWER\\,STANDBY TIMER,(?<value>DISABLED|5 MINS|10 MINS|20 MINS|30 MINS|60 MINS)"));

			this._listOfRegex.Add(new RegExType("BattStatus", "BattStatus=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("BattCharge", "BattChargeStatus=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("BattLowVoltThreshold", "BattLowVoltThreshold=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("BattVolt", "BattVolt=(?<value>.+|)"));

			// Accepts a positive or negative whole number, such as "12" or "-3". These MEDIA keys
			// have a space before the escaped comma, which must also appear in the dump.
			this._listOfRegex.Add(new RegExType("Darkness", "MEDIA \\,DARKNESS,(?<value>\\d+|-\\d+)"));
			this._listOfRegex.Add(new RegExType("FormAdjDotsX", "MEDIA \\,FORM ADJ DOTS X,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("FormAdjDotsY", "MEDIA \\,FORM ADJ DOTS Y,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("LblLengthDots", "MEDIA \\,LBL LENGTH DOTS,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("LblWidthDots", "MEDIA \\,LBL WIDTH DOTS,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("LblRestPoint", "MEDIA \\,LBL REST POINT,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MediaType", "MEDIA \\,MEDIA TYPE,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Sensitivity", "MEDIA \\,SENSITIVITY,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TestFeedMode", "MEDIA \\,TESTFEED MODE,(?<value>.+|)"));
			// These six patterns share the same leading control character, differ only in the
			// letter after it, and capture digits only.
			this._listOfRegex.Add(new RegExType("Endofprintskipdistance", "\u000FD(?<value>\\d+)"));
			this._listOfRegex.Add(new RegExType("LabelRestPoint", "\u000Ff(?<value>\\d+)"));
			this._listOfRegex.Add(new RegExType("LabelRetract", "\u000FR(?<value>\\d+)"));
			this._listOfRegex.Add(new RegExType("MediaFaultRecovery", "\u000Fe(?<value>\\d+)"));
			this._listOfRegex.Add(new RegExType("TopofForm", "\u000FF(?<value>\\d+)"));
			this._listOfRegex.Add(new RegExType("Selfstrip", "\u000Ft(?<value>\\d+)"));

			this._listOfRegex.Add(new RegExType("BTDeviceAddress", "DEV_ADDR: (?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("BTDeviceName", "DEV_NAME: (?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("BTConnect", "CONNECT: (?<value>0|1)"));
			this._listOfRegex.Add(new RegExType("BTDiscover", "DISCOVER: (?<value>0|1)"));
			this._listOfRegex.Add(new RegExType("BTAuthentication", "AUTH: (?<value>0|1)"));
			this._listOfRegex.Add(new RegExType("BTEncrypt", "ENCRYPT: (?<value>0|1)"));
			this._listOfRegex.Add(new RegExType("BTReserve", "RESERVE: (?<value>0|1)"));

			this._listOfRegex.Add(new RegExType("AvalancheAgentAddress", "AVA_AGENT_ADDR=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("AvalancheEnablerMode", "AVA_INP=(?<value>disable|manual|broadcast)"));
			this._listOfRegex.Add(new RegExType("AvalanchePassword", "AVA_AGENT_PW=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("AvalanchePort", "AVA_AGENT_PORT=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("AvalancheUser", "AVA_AGENT_USER=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("PrinterName", "PS_NAME=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SystemContact", "SYS_CONT=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SystemLocation", "SYS_LOC=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("UserAllowedUpgrade", "UserAllowedUpgrade=admin,(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("MailFromAddress", "ALERT_SND=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MailPort", "SMTP_PORT=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MailServer", "SMTP_ADDR=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MailSettingsinput", "SMTP_INP=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("MailToAddress", "ALERT_REC=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("SNMPAuthenticationFailureTrap", "SNMP_AUT=(?<value>DISABLE|ENABLE)"));
			this._listOfRegex.Add(new RegExType("SNMPReadCommunity", ".READ_COM=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SNMPReadWriteCommunity", ".WRT_COM=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SNMPSystemName", "SYS_NAME=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("TrapAddress", "TRAPADDR=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TrapCommunity", "TRAP_COM=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TrapEnableStatus", "TRAP_ENABLE=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TrapFriendlyName", "TRAP_TNAME=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("TrapPort", "TRAPPORT=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("DefaultRouter", "# NETWORK,DEFAULT ROUTER,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("IPAddress", "# NETWORK,IP ADDRESS,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("IPSelection", "# NETWORK,IP SELECTION,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("NameServer", "# NETWORK,NAMESERVER,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Netmask", "# NETWORK,NETMASK,(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("PortNumber", "RTEL_PR1=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("PrimaryWINSServer", "WINS_ADDR1=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SecondaryWINSServer", "WINS_ADDR2=(?<value>.+|)"));

			// \s+ allows any run of spaces, or even a line break, between the label and the
			// number; the value may hold digits and dots only.
			this._listOfRegex.Add(new RegExType("LineSpeed", "Linespeed:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("VolatileStatistics", "Volatile statistics:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("InputPackets", "Input packets:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("InputErrors", "Input errors:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("OutputPackets", "Output packets:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("OutputErrors", "Output errors:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("Collisions", "Collisions:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("OctetsReceived", "Octets received:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("OctetsSent", "Octets sent:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("MulticastPacketsReceived", "Multicast packets received:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("MulticastPacketsSent", "Multicast packets sent:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("DroppedOnInput", "Dropped on input:\\s+(?<value>[\\d\\.]+)"));
			this._listOfRegex.Add(new RegExType("UnsupportedProtocol", "Unsupported protocol:\\s+(?<value>[\\d\\.]+)"));

			// ActiveChannel and Channel below use the same pattern, so both receive the same
			// value.
			this._listOfRegex.Add(new RegExType("ActiveChannel", "CHANNEL=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("WepOnOff", "WEP=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ActiveWepKey", "WEP -K=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("APMac", "APMAC=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Region", "REGION=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SignalStrength", "SIGNAL=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Speed", "SPEED=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Band", "BAND=(?<value>.+|)"));
			// Unlike the ".+" patterns, this class also matches newlines, which is why Parse trims
			// the SSID capture to its first line.
			this._listOfRegex.Add(new RegExType("SSID", "SSID=(?<value>[\\w\\!\\@\\#\\$\\%\\^\\&\\*\\(\\)\\+\\-\\s]*)"));
			this._listOfRegex.Add(new RegExType("Roaming", "ROAMING=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("PwrMode", "PWRMODE=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Auth", "AUTH=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("Channel", "CHANNEL=(?<value>.+|)"));
			// Exactly one of AdHoc or Mode is added, so the Parameters object must carry the
			// property that fits the module type.
			if(!isNewWiFiModule)
			{
				this._listOfRegex.Add(new RegExType("AdHoc", "MODE=(?<value>.+|)"));
			}
			else
			{
				this._listOfRegex.Add(new RegExType("Mode", "NETWORKMODE=(?<value>.+|)"));
			}

			this._listOfRegex.Add(new RegExType("EAPType", "EAPType=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("EAPUser", "EAPUser=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("InnerAuthentication", "InnerAuthentication=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("OuterName", "OuterName=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("RootCertificate", "RootCertificate=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ClientCertificate", "ClientCertificate=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ClientKey", "ClientKey=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ServerCertificateValidation", "ServerCertificateValidation=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ServerCommonName1", "ServerCommonName1=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("ServerCommonName2", "ServerCommonName2=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("State", "STATE=(?<value>.+|)"));

			this._listOfRegex.Add(new RegExType("WPA", "WPA=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("WPA2", "WPA2=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("WPAWPA2Mixed", "WPAWPA2Mixed=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("AcquirePAC", "Acquire=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("PAC", "PAC=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("HpJetAdmin", "HPJETADMIN=(?<value>.+|)"));
			this._listOfRegex.Add(new RegExType("SetupKey", "SETUPKEY=(?<value>.+|)"));
		}
		#endregion
	}
}
