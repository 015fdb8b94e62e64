/*
 * Drives one printer over the connection in an IConnectionInfo, sending mostly ESC-prefixed
 * commands through a lazily created Command and waiting for replies matched by regular
 * expressions. GetPhysicalDeviceInfo records the model and firmware version. WriteResources,
 * ReadResources and WriteParameters later branch on those values, so that method should run first.
 * Read fills a device Configset in the order options, parameters, resources, because the parameter
 * queries depend on which options were detected. Writing runs WriteResources, which uploads fonts,
 * images and certificate files, then WriteParameters, which sends settings, installs the uploaded
 * files and commits. A cached PrintMode avoids resending switches between easy-print and
 * line-print.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Exceptions;
using PhysicalDeviceInfo = Quabedor.Fingerprint.Core.PhysicalDeviceInfo;
using Quabedor.ESCP.Core.Configuration.Resource;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Utilities;
using File = System.IO.File;

namespace Quabedor.ESCP.Core.Proxy
{
	public class Printer : IDisposable, IProgressProvider
	{
		/// <summary>
		/// The install prefixes leave off their closing brace. InstallClientCertKey appends either
		/// "}" or "@" plus the password and "}", so one prefix serves both the plain form and the
		/// password form. Both pfx variants, certificate and key, name /c/client.pfx, which is the
		/// path WriteResources uses for a pfx client certificate.
		/// </summary>
		private const string INSTALL_CLIENT_CERTIFICATE_COMMAND = "\x001B{SWF:CC:/c/client.cer";
		private const string INSTALL_CLIENT_CERTIFICATE_PFX_COMMAND = "\x001B{SWF:CC:/c/client.pfx";
		private const string INSTALL_CLIENT_KEY_COMMAND = "\x001B{SWF:CK:/c/client.key";
		private const string INSTALL_CLIENT_KEY_PFX_COMMAND = "\x001B{SWF:CK:/c/client.pfx";
		private const string CLIENT_CERTIFICATE_PATH = "/c/client.cer";
		private const string PFX_CLIENT_CERTIFICATE_PATH = "/c/client.pfx";
		private const string CLIENT_KEY_PATH = "/c/client.key";
		private const string PFX_FILE_EXTENSION = "pfx";
		private const string P12_FILE_EXTENSION = "p12";
		private const string CLIENT_CERTIFICATE_DESCRIPTION = "client_certificate";
		private const string CLIENT_KEY_DESCRIPTION = "client_key";
		/// <summary>
		/// Reply patterns for the two client install commands, where \d is a single status digit.
		/// InstallClientCertKey only waits for a reply matching them and does not examine or return
		/// the text.
		/// </summary>
		private const string INSTALL_CLIENT_CERTIFICATE_RESPONSE = @"{SWF:CC:\d}";
		private const string INSTALL_CLIENT_KEY_RESPONSE = @"{SWF:CK:\d}";
		/// <summary>
		/// Upload and install path for an unconverted pfx certificate that is not the client
		/// certificate. WriteResources and WriteParameters both use it when EAP type 5 skips
		/// conversion.
		/// </summary>
		private const string PFX_CA_CERTIFICATE_PATH = "/c/ca.pfx";

		/// <summary>
		/// The mode this object last switched the printer to. Unkown means the state is not known,
		/// so the next EasyPrintMode or LinePrintMode call sends its switch command.
		/// </summary>
		enum PrintMode
		{
			Unkown,
			EasyPrint,
			LinePrint
		};

		private Quabedor.Shared.IConnectionInfo _curConnInfo;
		private Command _cmd;
		private bool _disposed = false;
		/// <summary>
		/// Result of the last CanConnect probe, exposed through LastSystemHealthOK. It stays false
		/// until a probe succeeds.
		/// </summary>
		private bool _sysHealthOK = false;
		/// <summary>
		/// Only GetPhysicalDeviceInfo sets this. ReadResources and the certificate branch of
		/// WriteResources compare against it, so it is null until that method has run.
		/// </summary>
		private Version _currVersion;
		/// <summary>
		/// Only GetPhysicalDeviceInfo sets this too, to one of the model names its regex accepts.
		/// The value PB42 changes the MAC query and the darkness command. Before that call it is
		/// null, and every comparison with "PB42" is then false.
		/// </summary>
		private string _model;
		/// <summary>
		/// A single checksum calculator used for every block that SendFile frames.
		/// </summary>
		private Crc16 crcEsc;
		public Printer(Quabedor.Shared.IConnectionInfo connInfo)
		{
			this._curConnInfo = connInfo;
			this.crcEsc = new Crc16();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Standard dispose pattern. The Command is disposed only on an explicit Dispose and never
		/// from the finalizer, where other managed objects may already be finalized. The flag is
		/// set on both paths, so a second call does nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				if (disposing)
				{
					if (this._cmd != null) this._cmd.Dispose();
				}
			}
			this._disposed = true;
		}

		~Printer()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Creates the Command on first use from the current connection info. ChangeConnection
		/// nulls the field, so the next access builds a Command for the new connection. Commands
		/// are always sent through this property; only Dispose, ChangeConnection and Abort look at
		/// the field directly.
		/// </summary>
		internal Command Command
		{
			get
			{
				if (this._cmd == null) this._cmd = new Command(this._curConnInfo);
				return this._cmd;
			}
		}

        /// <summary>
        /// WriteResources decides this value and WriteParameters reads it to choose which
        /// certificate path to install, so WriteResources must run first on the same object for the
        /// two to agree. It starts as true and keeps its last value between runs.
        /// </summary>
        bool doCertConversion = true;

		#region IPrinter Members

		/// <summary>
		/// Disposes the current Command, remembering whether its port was open, and switches to the
		/// new connection info. A new Command is created and opened only if the old port was open
		/// and the new CommType is not Undefined. Otherwise the next Command access creates one
		/// with a closed port. The printMode cache is left as it was.
		/// </summary>
		public void ChangeConnection(Quabedor.Shared.IConnectionInfo connInfo)
		{
			bool isOpen = false;
			try
			{
				if (this._cmd != null)
				{
					isOpen = this._cmd.IsPortOpen();
					this._cmd.Dispose();
					this._cmd = null;
				}

				this._curConnInfo = connInfo;

				if (connInfo.CommType != Quabedor.Shared.CommType.Undefined)
				{
					if (isOpen) this.Command.PortOpen();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		public Quabedor.Shared.IConnectionInfo ConnectionInfo
		{
			get
			{
				return this._curConnInfo;
			}
		}

		public bool CanConnect()
		{
			return this.CanConnect(0);
		}

		/// <summary>
		/// Probes with {CF?} and counts any reply matching {CF!...} as success. Every exception,
		/// whatever its cause, yields false, and the outcome is stored for LastSystemHealthOK. The
		/// parameterless overload passes 0 as the timeout.
		/// </summary>
		public bool CanConnect(int timeout)
		{
			bool ret = true;
			try
			{
				Request req = new Request("\x001B{CF?}", "{CF!.*}", timeout);
				this.Command.Execute(req);
				this._sysHealthOK = true;
			}
			catch (Exception)
			{
				this._sysHealthOK = false;
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// Runs the same probe, then copies the printer's print mode from the reply into config and
		/// leaves the printer in line-print mode. Any exception, including one from the mode
		/// switch, returns false and marks the last health check as failed.
		/// </summary>
		public bool CanConnect(Configset config)
		{
			bool ret = true;
			try
			{
				Request req = new Request("\x001B{CF?}", "{CF!.*}");
				Response res = this.Command.Execute(req);
				// [^}]* keeps the search inside the CF! reply, so an L: in a later brace group is
				// not taken. A reply such as {CF!...;L:AB} gives "AB" to FromString. Without an L:
				// field the group fails and the parameter keeps its value.
				Match matchLow = Regex.Match(res.Text, @"CF![^}]*L:(?<value>\w\w)");
				if (matchLow.Groups["value"].Success)
					config.Parameters.PrintMode.FromString(matchLow.Groups["value"].Value);
				// Clears the cached mode so that LinePrintMode really sends ESC EZ{LP}, whatever
				// this object last believed.
				this.printMode = PrintMode.Unkown;
				this.LinePrintMode();
				this._sysHealthOK = true;
			}
			catch (Exception)
			{
				this._sysHealthOK = false;
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// Tries each connection in array order and returns the index of the first one that answers
		/// the probe, or -1 if none does or the array is empty. The object stays switched to the
		/// connection last tried: the successful one or, if all fail, the last element. Exceptions
		/// from ChangeConnection itself are not caught.
		/// </summary>
		public int CanConnect(Quabedor.Shared.IConnectionInfo[] connInfos)
		{
			int i = 0;
			int result = -1;
			foreach (Quabedor.Shared.IConnectionInfo cinfo in connInfos)
			{
				this.ChangeConnection(cinfo);
				if (this.CanConnect())
				{
					result = i;
					break;
				}
				++i;
			}
			return result;
		}

		/// <summary>
		/// Queries firmware, model, serial number and MAC address in that order and builds a
		/// PhysicalDeviceInfo from them. Firmware, model and serial number are required, and a
		/// missing match throws DeviceException. The MAC is optional and stays empty on any
		/// failure. As side effects it sets _model and _currVersion, which later methods rely on.
		/// </summary>
		public PhysicalDeviceInfo GetPhysicalDeviceInfo()
		{
			bool isOpen = false;
			PhysicalDeviceInfo physInfo = null;
			try
			{
				isOpen = this.Command.IsPortOpen();

				if (!isOpen) this.Command.PortOpen();

				string resPattern, extPattern;
				Response res = null;
				string resText = null;

				// The queries below are line-print commands, so the printer is switched first. The
				// cache skips the command if this object already switched to line print.
				this.LinePrintMode();

                // fw
                resPattern = @"{QST:VR:.*\(\w+\s+(?<vers>\d+(\.\d+)+(\s|\w)*)\)}";
                // extPattern is what the Request waits for; resPattern is the same expression with
                // a named group for extraction. For a reply ending in "(V 11.3.5)}", vers is
                // "11.3.5" and fwVersion becomes "ESC/P 11.3.5". A reply that matches neither
                // throws before the model is queried.
                extPattern = @"{QST:VR:.*\(\w+\s+(\d+(\.\d+)+(\s|\w)*)\)}";
				res = this.Command.Execute(new Quabedor.ESCP.Core.Proxy.Request("\x001B{QST:VR}", extPattern, 2000));
				resText = res.Text;
				string fwVersion = string.Empty;
                Match matchFWVer = Regex.Match(resText, resPattern);
				if (matchFWVer.Success)
				{
					fwVersion = string.Format("ESC/P {0}", matchFWVer.Groups["vers"].Value);
				}
				else
				{
					throw new DeviceException("Failed to read firmware version.");
				}

				// model
				res = this.Command.Execute(new Quabedor.ESCP.Core.Proxy.Request("\x001B{IR?}", "{IR!P:.+}", 2000));
				resText = res.Text;
				this._model = string.Empty;
				// Accepts PW50 or one of the PB names followed by ';', '|' or '}' (the bracket
				// holds all three literally). For "PB21;" the alternative PB2 fails on the '1' and
				// the regex backtracks to PB21, so the longer names are still found.
				matchFWVer = Regex.Match(resText, @"(?<model>PW50|PB(2|3|21|22|31|32|42|50|51))[;|}]");
				if (matchFWVer.Success)
					this._model = matchFWVer.Groups["model"].Value;
				else
					throw new DeviceException("Failed to read printer model.");

				// serial number
				resPattern = @"{QST:SN:(?<sn>[\w-]+)}";
				extPattern = @"{QST:SN:([\w-]+)}";
				res = this.Command.Execute(new Quabedor.ESCP.Core.Proxy.Request("\x001B{QST:SN}", extPattern, 2000));
				resText = res.Text;
				string sn = null;
				Match matchSN = Regex.Match(resText, resPattern);
				if (matchSN.Success) sn = matchSN.Groups["sn"].Value;
				else throw new DeviceException("Failed to read CPU serial number.");
				//  end serial number
				
				// mac address
                string mac = string.Empty;

				// A PB42 reads its MAC from the QST:BA reply. Other models run getenv MAC, and the
				// reply must end with {SYS:RUN:0}. Their capture [\w+\:\w+]* is one character
				// class, so it takes any run of word characters, '+' and ':' after "MAC ".
				if (_model == "PB42")
				{
					resPattern = @"{QST:BA:AD:(?<mac>[\w]+).*}";
					extPattern = @"{QST:BA:AD:.*}";
				}
				else
				{
                    resPattern = @"MAC\s(?<mac>[\w+\:\w+]*)(\r)*(\n)*{SYS:RUN:0}"; 
                    extPattern = @".*{SYS:RUN:0}";
				}

                // Any failure of the MAC query, including a timeout, is swallowed so the device
                // info is still built with an empty MAC. This query waits 5000 instead of the 2000
                // used above.
                try
                {
                    if (_model == "PB42")
                    {
                        res = this.Command.Execute(new Request("\x001B{QST:BA}", extPattern, 5000));
                    }
                    else
                    {
                        res = this.Command.Execute(new Request("\x001B{SYS:RUN:getenv MAC}", extPattern, 5000));
                    }
                    resText = res.Text;
                    Match matchMac = Regex.Match(resText, resPattern);
                    if (matchMac.Success)
                        mac = matchMac.Groups["mac"].Value;
                }
                catch
                {
                    //Incase printer is not registered and "BEEP 15" is executed
                }
				// end mac address

				physInfo = new PhysicalDeviceInfo(_model, fwVersion, sn, mac);

				// extract full version
				Match exMatch = Regex.Match(fwVersion, @"(?<major>\d+)\.(?<minor>\d+)(\.(?<build>\d+)|)(\.(?<revision>\d+)|)");
				if (exMatch.Success)
				{
					int build = 0;
					if (exMatch.Groups["build"].Success)
					{
						build = Int32.Parse(exMatch.Groups["build"].ToString());
					}

					int revision = 0;
					if (exMatch.Groups["revision"].Success)
					{
						revision = Int32.Parse(exMatch.Groups["revision"].ToString());
					}
					this._currVersion = new Version(Int32.Parse(exMatch.Groups["major"].ToString()),
													Int32.Parse(exMatch.Groups["minor"].ToString()),
													build,
													revision);
				}
				else
				{
					this._currVersion = new Version("0.0.0.0");
				}

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Closes only a port this call opened. A caller that already had the port open
				// keeps it open, even when a query throws.
				if (!isOpen) this.Command.PortClose();
			}

			return physInfo;
		}

		public bool LastSystemHealthOK
		{
			get
			{
				return this._sysHealthOK;
			}
		}

		public string WhoAmI()
		{
			return "admin";
		}

		public bool IsAdmin()
		{
			return true;
		}

		public void AdminLogin(string password)
		{
		}

		private void UserLogin(string password)
		{
		}


		public void AdminLogout()
		{
			//printers are not logged out 
		}

		public bool AdminCanLogin(string password)
		{
			// can always login
			return true;
		}

		public string GetWirelessRegion()
		{
			return "";
		}

		/// <summary>
		/// The region is cut to its first run of word characters, so " US-1" becomes "US", and an
		/// input with none becomes empty. The doubled braces in the format are literal, giving
		/// ESC{SWF:RE:US &lt;secret&gt;}. The raw reply text is returned.
		/// </summary>
		public string SetWirelessRegion(string region, string secret)
		{
			region = Regex.Match(region, @"\w+").Value;
			string ret = "";
			string cmd = string.Format("\x001B{{SWF:RE:{0} {1}}}", region, secret);
			try
			{
				Response res = this.Command.Execute(new Request(cmd, @"{SWF:RE:\d}"));
				ret = res.Text;
			}
			catch (Exception)
			{
				throw;
			}
			return ret;
		}

		/// <summary>
		/// Installs a certificate that is already on the printer at path. An empty secret sends the
		/// bare path; otherwise "path@secret" is sent. A null secret throws on Length. Returns the
		/// reply text, which must match {SWF:CA:n}.
		/// </summary>
		public string InstallCertificate(string path, string secret)
		{
			string ret = "";
			string cmd = null;
			if (secret.Length == 0)
				cmd = "\x001B{SWF:CA:" + path + "}";
			else
				cmd = "\x001B{SWF:CA:" + path + "@" + secret + "}";
			try
			{
				Response res = this.Command.Execute(new Request(cmd, @"{SWF:CA:\d}"));
				ret = res.Text;
			}
			catch (Exception)
			{
				throw;
			}
			return ret;
		}

        /// <summary>
        /// command must be one of the INSTALL_CLIENT_* prefixes, and the closing brace is added
        /// here. type selects the reply to wait for: the client-certificate and client-key
        /// descriptions each have their own pattern. Any other type builds the command but sends
        /// nothing.
        /// </summary>
        public void InstallClientCertKey(string command, string password, string type)
		{
			string cmd = null;
			if (password.Length == 0)
				cmd = command + "}";
			else
				cmd = command + "@" + password + "}";
			try
			{
                if (type == CLIENT_CERTIFICATE_DESCRIPTION)
                {
                    this.Command.Execute(new Request(cmd, INSTALL_CLIENT_CERTIFICATE_RESPONSE));
                }
                else if (type == CLIENT_KEY_DESCRIPTION)
                {
                    this.Command.Execute(new Request(cmd, INSTALL_CLIENT_KEY_RESPONSE));
                }


			}
			catch (Exception)
			{
				throw;
			}
		}

		public string InstallPAC(string path, string secret)
		{
			string ret = "";
			string cmd = null;
			if (secret.Length == 0)
				cmd = "\x001B{SYS:RUN:8021x set PAC " + path + "}";
			else
				cmd = "\x001B{SYS:RUN:8021x set PAC" + path + "@" + secret + "}";
			try
			{
				Response res = this.Command.Execute(new Request(cmd, @"{SYS:RUN:\d}"));
				ret = res.Text;
			}
			catch (Exception)
			{
				throw;
			}
			return ret;
		}

		public void SetClock()
		{
		}

		/// <summary>
		/// Encodes as UTF-16 little-endian, two bytes per character with no byte-order mark, so
		/// "AB" becomes 41 00 42 00.
		/// </summary>
		public static byte[] ConvertStringToByteArray(string stringToConvert)
		{
			return (new System.Text.UnicodeEncoding()).GetBytes(stringToConvert);
		}



		/// <summary>
		/// Streams a file in blocks of at most 4096 bytes, each sent as its own request and
		/// acknowledged by a reply matching blockResponse within 8000. A frame is '{', the byte 32,
		/// a two-byte little-endian length, the data, a two-byte little-endian checksum and '}'.
		/// After the last block "{Ea.}" is sent and "{D@.}" awaited. An empty file sends only that
		/// closing request.
		/// </summary>
		public void SendFile(string fileName, string blockResponse)
		{
			BinaryReader br = new BinaryReader(System.IO.File.OpenRead(fileName));

			int index = 32;
			while (true)
			{
				byte[] chunk = br.ReadBytes(4096);
				if (chunk.Length == 0) break;

				byte[] chunkJ = new byte[2 + chunk.Length];
				// Length is split into low and high byte. A full block of 4096 gives 0 and 16 (16
				// × 256 = 4096), and a final block of 300 gives 44 and 1.
				chunkJ[0] = (byte)(chunk.Length % 256);
				chunkJ[1] = (byte)(chunk.Length / 256);
				System.Buffer.BlockCopy(chunk, 0, chunkJ, 2, chunk.Length);

                // The checksum covers the length prefix and the data, but not the '{', the index
                // byte or the closing brace.
                ushort checkSum = crcEsc.ComputeChecksum(chunkJ);

                // Five framing bytes surround chunkJ: '{' and the index before it, the two
                // checksum bytes and '}' after it. A full block is 4096 + 2 + 5 = 4103 bytes.
                byte[] cmdBody = new byte[chunkJ.Length + 5];
				cmdBody[0] = (byte)('{');
				cmdBody[1] = (byte)(index);
				System.Buffer.BlockCopy(chunkJ, 0, cmdBody, 2, chunkJ.Length);
				cmdBody[cmdBody.Length - 3] = (byte)(checkSum % 256);
				cmdBody[cmdBody.Length - 2] = (byte)(checkSum / 256);
				cmdBody[cmdBody.Length - 1] = (byte)('}');

				this.Command.Execute(new Request(cmdBody, blockResponse, 8000));
			}

			this.Command.Execute(new Request("{Ea.}", "{D@.}", 6000));
		}

		/// <summary>
		/// Sends a test mail through the given server. The values go to the printer's mail
		/// settings file the way WriteParameters writes them (/c/ADMIN/.mibconf, built in
		/// /tmp/mibconf), with TESTMAIL=yes; the printer's own file is saved first and put back
		/// afterwards, so only the test uses the given values.
		/// </summary>
		public void TestMail(string smtpSelect, string smtpSrvAddress, string smtpSrvPort, string mailSender, string mailReceiver)
		{
			// The save copy runs outside the try, so if it fails nothing has been changed and no
			// restore runs. Once it succeeds, the finally puts the saved file back even when a
			// later step throws. /tmp/mibconf itself is removed only on the success path.
			this.Command.Execute(new Request("\x001B{SYS:RUN:cp /c/ADMIN/.mibconf /tmp/mibconf.sav}", "{SYS:RUN:\\d}"));
			try
			{
				this.Command.Execute(new Request("\x001B{SYS:RUN:cp /c/ADMIN/.mibconf /tmp/mibconf}", "{SYS:RUN:\\d}"));
				// Each value is appended as an '&'-prefixed key=value fragment after passing
				// through ConvertToMibconf, so spaces and most punctuation arrive percent-encoded.
				this.Command.Execute(new Request("\x001B{SYS:RUN:= &SMTP_INP=" + ConvertToMibconf(smtpSelect) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
				this.Command.Execute(new Request("\x001B{SYS:RUN:= &SMTP_ADDR=" + ConvertToMibconf(smtpSrvAddress) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
				this.Command.Execute(new Request("\x001B{SYS:RUN:= &SMTP_PORT=" + ConvertToMibconf(smtpSrvPort) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
				this.Command.Execute(new Request("\x001B{SYS:RUN:= &ALERT_SND=" + ConvertToMibconf(mailSender) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
				this.Command.Execute(new Request("\x001B{SYS:RUN:= &ALERT_REC=" + ConvertToMibconf(mailReceiver) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
				this.Command.Execute(new Request("\x001B{SYS:RUN:= &TESTMAIL=yes >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
				this.Command.Execute(new Request("\x001B{SYS:RUN:cp /tmp/mibconf /c/ADMIN/.mibconf}", "{SYS:RUN:\\d}"));
				this.Command.Execute(new Request("\x001B{SYS:RUN:rm /tmp/mibconf}", "{SYS:RUN:\\d}"));
			}
			finally
			{
				this.Command.Execute(new Request("\x001B{SYS:RUN:cp /tmp/mibconf.sav /c/ADMIN/.mibconf}", "{SYS:RUN:\\d}"));
				this.Command.Execute(new Request("\x001B{SYS:RUN:rm /tmp/mibconf.sav}", "{SYS:RUN:\\d}"));
			}
		}
        
		public FileSystemListParser.FileSystemItem[] GetFileSystem()
		{
			return FileSystemListParser.Parse("");
		}

		/// <summary>
		/// Opens the port if needed, reads the font list with {FN?} and parses it. The port is
		/// closed afterwards only if it was opened here. ReadResources iterates the returned list
		/// as Font objects.
		/// </summary>
		public System.Collections.ArrayList GetFonts()
		{
			bool isOpen = false;
			try
			{
				isOpen = this.Command.IsPortOpen();
				if (!isOpen) this.Command.PortOpen();
				Response res = this.Command.Execute(new Request("\x001B{FN?}", "{FN!.*}", 5000));
				return FontListParser.Parse(res.Text);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (!isOpen) this.Command.PortClose();
			}
		}

		/// <summary>
		/// Same pattern as GetFonts with the {GR?} query and ImageListParser. ReadResources
		/// iterates the result as Image objects.
		/// </summary>
		public System.Collections.ArrayList GetImages()
		{
			bool isOpen = false;
			try
			{
				isOpen = this.Command.IsPortOpen();
				if (!isOpen) this.Command.PortOpen();
				Response res = this.Command.Execute(new Request("\x001B{GR?}", "{GR!.*}", 5000));
				return ImageListParser.Parse(res.Text);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (!isOpen) this.Command.PortClose();
			}
		}

		public string CurStdioName()
		{
			return "uart1:";
		}

		public string CurCommandset()
		{
			return "";
		}

		/// <summary>
		/// Takes the second group, the major.minor number after a name, from the command-set
		/// string. CurCommandset returns an empty string, so the match fails, version stays 0 and
		/// the floor below returns 8.6. Any parsed value under 8 is also raised to 8.6. A parse
		/// that throws returns 0, because the floor is skipped.
		/// </summary>
		public double CurCommandsetVersion()
		{

			double version = 0;
			try
			{
				string result = CurCommandset();
				Match exMatch = Regex.Match(result, @"([\w ]+)\s+(\d+\.\d+)\.*(\d+)*\s*(.+)*");
				if (exMatch.Success)
					version = double.Parse(exMatch.Groups[2].Value.Replace(".", ","));
				if (version < 8)
					version = 8.6;
			}
			catch
			{
			}
			return version;
		}

		#endregion



		#region ICommandProvider Members

		/// <summary>
		/// Aborts only an existing Command, so calling Abort before any command has been sent never
		/// creates a connection.
		/// </summary>
		public void Abort()
		{
			if (this._cmd != null)
			{
				this.Command.Abort();
			}
		}
		#endregion

		#region IProgressProvider Members

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Raises AddTask only when a handler is attached; raising a null event would throw.
		/// </summary>
		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if (AddTask != null)
				AddTask(sender, e);
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if (KillTask != null)
				KillTask(sender, e);
		}
		#endregion

		/// <summary>
		/// Sends the command produced by the PrintMode parameter with an empty reply pattern. The
		/// cached printMode is not changed by this.
		/// </summary>
		public void RestorePrintMode(Configset config)
		{
			this.Command.Execute(new Request(config.Parameters.PrintMode.WritePrinterValue(), ""));

		}

		public void ResetPrintMode()
		{
			this.printMode = PrintMode.Unkown;
		}

		/// <summary>
		/// EasyPrintMode and LinePrintMode consult this cache. It reflects only switches made
		/// through this object, which is why CanConnect(Configset), ReadOptions and ResetPrintMode
		/// set it back to Unkown before relying on it.
		/// </summary>
		private PrintMode printMode = PrintMode.Unkown;
		/// <summary>
		/// Sends ESC EZ with an empty reply pattern only when the cache does not already say
		/// easy-print, then records the new mode.
		/// </summary>
		public void EasyPrintMode()
		{
			if (this.printMode == PrintMode.EasyPrint)
				return;
			this.Command.Execute(new Request("\x001BEZ", ""));
			this.printMode = PrintMode.EasyPrint;
		}

		/// <summary>
		/// Sends ESC EZ{LP} unless the cache already says line print, then records it. This is the
		/// mode that all the ESC{...} queries in this class are sent in.
		/// </summary>
		public void LinePrintMode()
		{
			if (this.printMode == PrintMode.LinePrint)
				return;
			this.Command.Execute(new Request("\x001BEZ{LP}", ""));
			this.printMode = PrintMode.LinePrint;
		}

		/// <summary>
		/// Brings the printer's fonts and images in line with config. When WLAN is active it then
		/// uploads the certificate, key and PAC files that WriteParameters installs. Before
		/// firmware 11.3, one easy-print erase clears all downloads and everything is re-sent. From
		/// 11.3 on, each removed font or image is deleted with its own rm. A firmware string that
		/// Version cannot parse ends the method before anything is sent.
		/// </summary>
		public void WriteResources(Configset config, Quabedor.Shared.IDeviceInfo deviceInfo)
		{
			// Check Firmware version. If older than 11.3, then use easy-print to delete.
			bool usePrintMode = true;
			bool clearAll = false;
			Match exMatch;
			try
			{
				// Takes the first dotted number in the firmware string, e.g. "11.3.5" from "ESC/P
				// 11.3.5", which is at least 11.3 and selects per-file deletion. "10.2", or a
				// string with no number, keeps the easy-print path. A non-numeric part, as in
				// "11.3.a", makes the Version constructor throw and the method return.
				exMatch = Regex.Match(deviceInfo.GetFirmware(), @"\d+\.\d+(?:\.\w+)*");
				if (exMatch.Success)
				{
					Version version = new Version(exMatch.Value);
					if (version >= new Version("11.3"))
                    {
                        usePrintMode = false;
                    }
				}
			}
			catch
			{
				return;
			}

			foreach (ResourceBase r in config.Resources)
			{
				if (r.ResourceStatus == ResourceBase.ResourceState.REMOVE)
				{
					// The first REMOVE entry triggers an erase of every downloaded resource, and
					// the loop stops there. clearAll then makes the upload pass re-send resources
					// that were already INSTALLED, since the erase removed them too.
					if(usePrintMode){					
                        this.EasyPrintMode();
						this.Command.Execute(new Request("{ED}", @"{W.\*}{A.X}", 12000)); 
						clearAll = true;
						break;
					} else {
						// Fonts and images are deleted from separate directories by name. A REMOVE
						// entry of any other resource type is not deleted on this path.
						if (r is Quabedor.ESCP.Core.Configuration.Resource.Font)
						{
							this.LinePrintMode();
							this.Command.Execute(new Request(string.Format("\x001B{{SYS:RUN:rm /d/FONT/{0}}}", r.Name), @"{SYS:RUN:\d}", 8000));
						}
						else if (r is Quabedor.ESCP.Core.Configuration.Resource.Image)
						{
							this.LinePrintMode();
							this.Command.Execute(new Request(string.Format("\x001B{{SYS:RUN:rm /d/GRAPHIC/{0}}}", r.Name), @"{SYS:RUN:\d}", 8000));
						}
					}
				}
			}

			// RESIDENT and REMOVE entries are never uploaded. A resource whose source file is missing
			// is skipped without error.
			foreach (ResourceBase r in config.Resources)
			{
				if (r.ResourceStatus != ResourceBase.ResourceState.RESIDENT
					 && r.ResourceStatus != ResourceBase.ResourceState.REMOVE)
				{
					//skip installed resources unless everything was cleared
					if (!clearAll &&
						r.ResourceStatus == ResourceBase.ResourceState.INSTALLED)
					{
						continue;
					}
					if (File.Exists(r.SourcePath))
					{
						if (r is Quabedor.ESCP.Core.Configuration.Resource.Font)
						{
							if (File.Exists(r.SourcePath))
							{
								// create the resource
								this.EasyPrintMode();
								// Sends {SC,...} with the short name, name and description in
								// easy-print mode. SendFile then streams the font, expecting {A.X}
								// after each block.
								string resCmd = String.Format("{{SC,N1 {0},N5 {1},D {2}}}", r.ShortName.ToString(), r.Name, r.Description);
								this.Command.Execute(new Request(resCmd, ""));

								this.SendFile(r.SourcePath, "{A.X}");
							}
						}
						else if (r is Quabedor.ESCP.Core.Configuration.Resource.Image)
						{
							if (File.Exists(r.SourcePath))
							{
								this.EasyPrintMode();
								DateTime fileDate = new FileInfo(r.SourcePath).LastWriteTime;
								// Images also carry the file's last-write day in MM/dd/yyyy form,
								// where '/' in a custom .NET format becomes the current culture's
								// date separator. The block reply pattern escapes braces and the
								// asterisk so they match literally.
								string version = fileDate.Date.ToString("MM/dd/yyyy");
								string resCmd = String.Format("{{SG,N1 {0},N5 {1},D {2},CD {3}}}", r.ShortName.ToString(), r.Name, r.Description, version);
								this.Command.Execute(new Request(resCmd, ""));
								this.SendFile(r.SourcePath, @"\{W.\*\}\{R.z\}");
							}
						}
					}
				}
			}

			// Returns to line print after the easy-print uploads, so the SYS:RUN and SWF commands
			// that follow, and later callers, find line-print mode.
			this.LinePrintMode();

			// transfer certificates, keys and PAC files
			if (config.Options.IsWlanActive)
			{
				string tempCertPath = null;
				FileTransfer transfer = null;
				this.AdminLogin(config.Parameters.AdminPassword.ToString());
				try
				{
					// The file transfer is built from the same connection info. Its progress
					// events are wired to the shared ProgressManager here and unwired in finally.
					transfer = new FileTransfer(this._curConnInfo);
					transfer.AddTask += new ProgressProviderEventHandler(ProgressManager.GetInstance().AddTask);
					transfer.KillTask += new ProgressProviderEventHandler(ProgressManager.GetInstance().KillTask);

					// A server certificate is handled only for EAP types starting with 1, 3 or 5,
					// with CertificateAction value 2 and a certificate path set.
					if (config.Parameters.EapType.ToString().StartsWith("1")
						 || config.Parameters.EapType.ToString().StartsWith("3")
						 || config.Parameters.EapType.ToString().StartsWith("5"))
					{
						if (config.Parameters.CertificateAction.Value == 2 && config.Parameters.CertificatePath.ToString().Length > 0)
						{
							string certPath = config.Parameters.CertificatePath.ToString();
							string certPassword = config.Parameters.CertificatePassword.ToString();
							// GetTempFileName creates an empty file. If no conversion writes into
							// it, its length stays 0 and nothing is uploaded from it; finally
							// deletes it either way.
							tempCertPath = Path.GetTempFileName();
							this.doCertConversion = true;
							// Conversion is skipped only for PB21, PB22, PB31 and PB32 at firmware
							// 12.5.247 or later ("0247" parses as 247) with a file ending in pfx
							// or p12 in any letter case. For example, "cert.P12" yields "p12".
							// Every other combination converts to .cer.
							if (this._model == "PB21" || this._model == "PB22" || this._model == "PB31" || this._model == "PB32")
							{
								if (this._currVersion >= new Version("12.5.0247"))
								{
									string extension = certPath.Substring(certPath.Length - 3, 3).ToLower();
									if (extension == PFX_FILE_EXTENSION || extension == P12_FILE_EXTENSION)
									{
										this.doCertConversion = false;
									}
								}
							}

							// Without conversion the pfx is uploaded as is. It goes to the client
							// pfx path when it is the same file as the client certificate,
							// otherwise to /c/ca.pfx, the path WriteParameters installs from in
							// that case.
							if (config.Parameters.EapType.Value == 5 && !this.doCertConversion)
							{
								if (File.Exists(certPath))
								{
									if (certPath == config.Parameters.ClientCertificatePath.ToString())
									{
										transfer.AddFile(new Quabedor.ESCP.Core.Configuration.Resource.File(PFX_CLIENT_CERTIFICATE_PATH, (int)new FileInfo(certPath).Length, "certificate", certPath));
									}
									else
									{
										transfer.AddFile(new Quabedor.ESCP.Core.Configuration.Resource.File(PFX_CA_CERTIFICATE_PATH, (int)new FileInfo(certPath).Length, "certificate", certPath));
									}
								}
							}
							else
							{
								if (File.Exists(certPath))
								{
									// The certificate is converted into the temp .cer file, with
									// the password when the file needs one. Any conversion error
									// is ignored and shows only as the temp file staying empty.
									try
									{
										if (CertificateUtil.RequiresPassword(certPath))
										{
											CertificateUtil.ConvertToCer(certPath, certPassword, tempCertPath);
										}
										else
										{
											CertificateUtil.ConvertToCer(certPath, tempCertPath);
										}
									}
									catch (Exception)
									{
									}
								}
								string remoteCertPath = "/c/ADMIN/root.cer";
								if (new FileInfo(tempCertPath).Length != 0)
								{
									transfer.AddFile(new Quabedor.ESCP.Core.Configuration.Resource.File(remoteCertPath, (int)new FileInfo(tempCertPath).Length, "certificate", tempCertPath));
								}
							}
						}
					}

					// Uploads the client certificate for EAP type 5 with action 1. A non-pfx file
					// goes to /c/client.cer. A pfx or p12 goes to /c/client.pfx unless it is the
					// same path as CertificatePath, in which case only the certificate step above
					// handles that file.
					if (config.Parameters.ClientCertificateName.Active
						 && config.Parameters.EapType.Value == 5
						 && config.Parameters.ClientCertificateAction.Value == 1
						 && config.Parameters.ClientCertificatePath.ToString().Length > 0)
					{
						string clientCertPath = config.Parameters.ClientCertificatePath.ToString();
						if (new FileInfo(clientCertPath).Length != 0)
						{
							string extension = clientCertPath.Substring(clientCertPath.Length - 3, 3).ToLower();
							if (extension != PFX_FILE_EXTENSION && extension != P12_FILE_EXTENSION)
							{
								transfer.AddFile(new Quabedor.ESCP.Core.Configuration.Resource.File(CLIENT_CERTIFICATE_PATH, (int)new FileInfo(clientCertPath).Length, CLIENT_CERTIFICATE_DESCRIPTION, clientCertPath));
							}
							else if (config.Parameters.CertificatePath.ToString() != clientCertPath)
							{
								transfer.AddFile(new Quabedor.ESCP.Core.Configuration.Resource.File(PFX_CLIENT_CERTIFICATE_PATH, (int)new FileInfo(clientCertPath).Length, CLIENT_CERTIFICATE_DESCRIPTION, clientCertPath));
							}
						}
					}

					// A client key is uploaded to /c/client.key only if it is neither pfx nor p12
					// and not empty. For pfx or p12 keys nothing is uploaded here; WriteParameters
					// then installs the key from /c/client.pfx.
					if (config.Parameters.ClientKeyName.Active
						 && config.Parameters.EapType.Value == 5
						 && config.Parameters.ClientKeyAction.Value == 1
						 && config.Parameters.ClientKeyPath.ToString().Length > 0)
					{
						string clientKeyPath = config.Parameters.ClientKeyPath.ToString();
						string extension = clientKeyPath.Substring(clientKeyPath.Length - 3, 3).ToLower();
						if (extension != PFX_FILE_EXTENSION && extension != P12_FILE_EXTENSION && new FileInfo(clientKeyPath).Length != 0)
						{
							transfer.AddFile(new Quabedor.ESCP.Core.Configuration.Resource.File(CLIENT_KEY_PATH, (int)new FileInfo(clientKeyPath).Length, CLIENT_KEY_DESCRIPTION, clientKeyPath));
						}
					}

					// A PAC file goes to /c/ADMIN/root.pac, the path later given to InstallPAC,
					// for EAP types starting with 4 and PAC action 1, unless the file is empty.
					if (config.Parameters.EapType.ToString().StartsWith("4")
						 && config.Parameters.PACAction.Value == 1
						 && config.Parameters.PACPath.ToString().Length > 0)
					{
						string pacPath = config.Parameters.PACPath.ToString();
						string remotePacPath = "/c/ADMIN/root.pac";
						if (new FileInfo(pacPath).Length != 0)
						{
							transfer.AddFile(new Quabedor.ESCP.Core.Configuration.Resource.File(remotePacPath, (int)new FileInfo(pacPath).Length, "pac", pacPath));
						}
					}

					if (transfer.CountFiles > 0)
					{
						// A serial port that is open is closed for the duration of the transfer
						// and reopened afterwards. Other connection types are left as they are.
						bool reopenPort = this.Command.Connection.IsOpen() && this.ConnectionInfo.CommType == Quabedor.Shared.CommType.Serial;
						if (reopenPort)
						{
							this.Command.PortClose();
						}
						transfer.TransferFiles("admin", config.Parameters.AdminPassword.ToString());
						if (reopenPort)
						{
							this.Command.PortOpen();
						}
					}
					// The file list is cleared whether or not anything was sent, and every WLAN
					// upload pass ends with a one-second pause.
					transfer.ClearFiles();
					System.Threading.Thread.Sleep(1000);
				}
				catch (LoginDeviceException ldEx)
				{
					throw ldEx;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					try
					{
						if (tempCertPath != null && File.Exists(tempCertPath))
						{
							File.Delete(tempCertPath);
						}
					}
					catch
					{
					}
					// Removing a newly created delegate detaches the handler added above, because
					// delegates compare equal by target and method.
					transfer.AddTask -= new ProgressProviderEventHandler(ProgressManager.GetInstance().AddTask);
					transfer.KillTask -= new ProgressProviderEventHandler(ProgressManager.GetInstance().KillTask);
					transfer.Dispose();
				}
			}

		}

		/// <summary>
		/// Baud rate is stored in hundreds, so "96" becomes "9600" and "192" becomes "19200". The
		/// PB42 parameter set sends data bits before parity, and the other set sends parity before
		/// data bits. Both are followed by stop bits and handshake in one SSC:S command.
		/// </summary>
		public void WriteSerailParameters(Configset config)
		{
			string baud = String.Empty;
			if (config.Parameters.Baudrate.ToString().Equals("115"))
			{
				  //Need to add this 115200 because directly adding 00 will transform to 11500
				 baud = "115200";
			}
			else 
			{
				  baud = config.Parameters.Baudrate.ToString()+"00";
			}

			if (config.Parameters.DatabitsPB42.Active)
			{
				this.Command.Execute(new Request("\x001B{SSC:S:" + baud + "," + config.Parameters.DatabitsPB42.ToString() + "," + config.Parameters.ParityPB42.ToString() + "," + config.Parameters.Stopbits.ToString() + "," + config.Parameters.HandshakePB42.ToString() + "}", "{SSC:S:\\d}"));
			}
			else
			{
				this.Command.Execute(new Request("\x001B{SSC:S:" + baud + "," + config.Parameters.Parity.ToString() + "," + config.Parameters.Databits.ToString() + "," + config.Parameters.Stopbits.ToString() + "," + config.Parameters.Handshake.ToString() + "}", "{SSC:S:\\d}"));
			}


		}

		/// <summary>
		/// Pushes the whole configuration: serial settings, then the Bluetooth and WLAN blocks when
		/// those options are active, then power, voltage and darkness, and finally a commit. The
		/// certificate, key and PAC installs refer to files WriteResources uploaded and to its
		/// doCertConversion choice, so WriteResources must run first. After the commit it waits and
		/// polls until the printer answers again.
		/// </summary>
		public void WriteParameters(Configset config)
		{
			try
			{
				this.Command.Execute(new Request("\x001B{CF?}", ""));

				this.WriteSerailParameters(config);

				// toggle bluetooth done
				if (config.Options.IsBluetoothActive)
				{
					// Bluetooth is switched on first. Name, authentication, encryption, BTReserve
					// (sent with the same SBT:B code), pass key, outgoing and discoverable
					// settings follow, each waiting for its own status digit.
					this.Command.Execute(new Request("\x001B{SBT:B:Y}", "{SBT:B:\\d}"));
					// device name
					this.Command.Execute(new Request("\x001B{SBT:F:" + config.Parameters.BTDeviceName.ToString() + "}", "{SBT:F:\\d}"));
					//authenticate for outgoing connections
					this.Command.Execute(new Request("\x001B{SBT:A:" + config.Parameters.BTAuthenticate.ToString() + "}", "{SBT:A:\\d}"));
					// encrypt for outgoing connections
					this.Command.Execute(new Request("\x001B{SBT:E:" + config.Parameters.BTEncrypt.ToString() + "}", "{SBT:E:\\d}"));
					// listen for incoming connections
					this.Command.Execute(new Request("\x001B{SBT:B:" + config.Parameters.BTReserve.ToString() + "}", "{SBT:B:\\d}"));
					//pass key
					this.Command.Execute(new Request("\x001B{SBT:P:" + config.Parameters.BTPassKey.ToString() + "}", "{SBT:P:\\d}"));
					//outgoing connections
					this.Command.Execute(new Request("\x001B{SBT:C:" + config.Parameters.BTConnect.ToString() + "}", "{SBT:C:\\d}"));
					//discoverable
					this.Command.Execute(new Request("\x001B{SBT:D:" + config.Parameters.BTDiscover.ToString() + "}", "{SBT:D:\\d}"));
				}



				// toggle 802.11 done
				if (config.Options.IsWlanActive)
				{
					// connect SU
					this.Command.Execute(new Request("\x001B{SYS:RUN:su -p pass admin}", "{SYS:RUN:\\d}"));
					// set region if regioncode is matrix
					if (config.Parameters.RegionUnlockCode.ToString().Equals("matrix"))
						this.SetWirelessRegion(config.Parameters.Region.ToString().Replace(" ", ""), config.Parameters.RegionUnlockCode.ToString());
					// IP version
					if (config.Parameters.IpSelection.ToString().CompareTo("0") == 0)
					{
						// IpSelection "0", "1" and "2" map directly to SWF:D values, and any other
						// text, including an empty one, sends 3. Only "0" also sends the static
						// address block below.
						this.Command.Execute(new Request("\x001B{SWF:D:0}", "{SWF:D:\\d}"));
					}
					else if (config.Parameters.IpSelection.ToString().CompareTo("1") == 0)
					{
						this.Command.Execute(new Request("\x001B{SWF:D:1}", "{SWF:D:\\d}"));
					}
					else if (config.Parameters.IpSelection.ToString().CompareTo("2") == 0)
					{
						this.Command.Execute(new Request("\x001B{SWF:D:2}", "{SWF:D:\\d}"));
					}
					else
					{ //for "DHCP & Auto IP"
						this.Command.Execute(new Request("\x001B{SWF:D:3}", "{SWF:D:\\d}"));
					}

					// send IP config if IPselection is Static
					if (config.Parameters.IpSelection.ToString() == "0")
					{
						// For static addressing, address, mask and gateway go through SWF
						// commands. The name server is appended to a temporary setup file, applied
						// with setup rh and then deleted.
						this.Command.Execute(new Request("\x001B{SWF:I:" + config.Parameters.IpAddress.ToString() + "}", "{SWF:I:\\d}"));
						this.Command.Execute(new Request("\x001B{SWF:M:" + config.Parameters.Netmask.ToString() + "}", "{SWF:M:\\d}"));
						this.Command.Execute(new Request("\x001B{SWF:G:" + config.Parameters.DefaultRouter.ToString() + "}", "{SWF:G:\\d}"));

						this.Command.Execute(new Request("\x001B{SYS:RUN:echo NETWORK,NAMESERVER," + config.Parameters.NameServer.ToString() + " >> tmp:SETUP.TMP}", "{SYS:RUN:\\d}"));
						this.Command.Execute(new Request("\x001B{SYS:RUN:setup rh tmp:SETUP.TMP}", "{SYS:RUN:\\d}"));
						this.Command.Execute(new Request("\x001B{SYS:RUN:rm tmp:SETUP.TMP}", "{SYS:RUN:\\d}"));
					}
					this.Command.Execute(new Request("\x001B{SWF:P:" + config.Parameters.TcpPort.ToString() + "}", "{SWF:P:\\d}"));

					// ssid
					if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
					{
						this.Command.Execute(new Request("\x001B{SWF:BD:" + config.Parameters.Band.ToString() + "}", "{SWF:BD:\\d}"));
					}
					this.Command.Execute(new Request("\x001B{SWF:E:" + config.Parameters.Ssid.ToString() + "}", "{SWF:E:\\d}"));

					// security type
					if (config.Parameters.WepOnOff.ToString() == "1")
					{
						// The first true condition wins, so WEP on overrides any WPA setting.
						// Mixed mode 4 is sent only when that parameter is active and a band is
						// set, and if nothing matches, 0 is sent. For example, WepOnOff "0" with
						// WpaEnable "2" gives SWF:W:2.
						this.Command.Execute(new Request("\x001B{SWF:W:1}", "{SWF:W:\\d}"));
					}
					else if (config.Parameters.WpaEnable.ToString() == "2")
					{
						this.Command.Execute(new Request("\x001B{SWF:W:2}", "{SWF:W:\\d}"));
					}
					else if (config.Parameters.Wpa2Enable.ToString() == "3")
					{
						this.Command.Execute(new Request("\x001B{SWF:W:3}", "{SWF:W:\\d}"));
					}
					else if (config.Parameters.WpaWpa2Mixed.Active && config.Parameters.Band.ToString() != "" && config.Parameters.WpaWpa2Mixed.ToString() == "4")
					{
						this.Command.Execute(new Request("\x001B{SWF:W:4}", "{SWF:W:\\d}"));
					}
					else
					{
						this.Command.Execute(new Request("\x001B{SWF:W:0}", "{SWF:W:\\d}"));
					}


					// WEP keys are sent only when WEP is on, the active key is not "0" and at
					// least one key is non-blank. Then all four keys are sent, blanks included,
					// followed by the active key index.
					if (config.Parameters.WepOnOff.ToString() == "1" && config.Parameters.WepActiveKey.ToString() != "0")
					{
						if (!config.Parameters.Wep1.ToString().Trim().Equals("") ||
							!config.Parameters.Wep2.ToString().Trim().Equals("") ||
							!config.Parameters.Wep3.ToString().Trim().Equals("") ||
							!config.Parameters.Wep4.ToString().Trim().Equals(""))
						{
							this.Command.Execute(new Request("\x001B{SWF:K1:" + config.Parameters.Wep1.ToString() + "}", "{SWF:K1:\\d}"));
							this.Command.Execute(new Request("\x001B{SWF:K2:" + config.Parameters.Wep2.ToString() + "}", "{SWF:K2:\\d}"));
							this.Command.Execute(new Request("\x001B{SWF:K3:" + config.Parameters.Wep3.ToString() + "}", "{SWF:K3:\\d}"));
							this.Command.Execute(new Request("\x001B{SWF:K4:" + config.Parameters.Wep4.ToString() + "}", "{SWF:K4:\\d}"));
							this.Command.Execute(new Request("\x001B{SWF:K:" + config.Parameters.WepActiveKey.ToString() + "}", "{SWF:K:\\d}"));
						}
					}
					this.Command.Execute(new Request("\x001B{SWF:R:" + config.Parameters.Roaming.ToString() + "}", "{SWF:R:\\d}"));
					this.Command.Execute(new Request("\x001B{SWF:P2:" + config.Parameters.PowerMode.ToString() + "}", "{SWF:P2:\\d}"));
					// Authentication 
					this.Command.Execute(new Request("\x001B{SWF:NA:" + config.Parameters.Authentication.ToString() + "}", "{SWF:NA:\\d}"));

					// With the Mode parameter active and a band set, Mode decides the network
					// type; otherwise AdHoc does. The channel follows the same choice and is sent
					// only for Mode "S" or AdHoc "H", in either case.
					if (config.Parameters.Mode.Active && config.Parameters.Band.ToString() != "")
					{
						this.Command.Execute(new Request("\x001B{SWF:T:" + config.Parameters.Mode.ToString() + "}", "{SWF:T:\\d}"));
					}
					else
					{
						this.Command.Execute(new Request("\x001B{SWF:T:" + config.Parameters.AdHoc.ToString() + "}", "{SWF:T:\\d}"));
					}
					

					if (config.Parameters.Mode.Active && config.Parameters.Band.ToString() != "")
					{
						if (config.Parameters.Mode.ToString().ToUpper().Equals("S"))
						{
							this.Command.Execute(new Request("\x001B{SWF:C:" + config.Parameters.Channel.ToString() + "}", "{SWF:C:\\d}"));
						}
					}
					else
					{
						if (config.Parameters.AdHoc.ToString().ToUpper().Equals("H"))
						{
							this.Command.Execute(new Request("\x001B{SWF:C:" + config.Parameters.Channel.ToString() + "}", "{SWF:C:\\d}"));
						}
					}

					// eap protocol
					this.Command.Execute(new Request("\x001B{SWF:ET:" + config.Parameters.EapType.ToString() + "}", "{SWF:ET:\\d}"));
					// With a band set, inner authentication is sent for EAP 1, 3 and 4; without a
					// band, only for 1 and 3.
					if (config.Parameters.Band.Active && config.Parameters.Band.ToString() != "")
					{
						if (config.Parameters.EapType.ToString() == "1" || config.Parameters.EapType.ToString() == "3" || config.Parameters.EapType.ToString() == "4")
						{
							this.Command.Execute(new Request("\x001B{SWF:IA:" + config.Parameters.InnerAuthentication.ToString() + "}", "{SWF:IA:\\d}"));
						}
					}
					else if (config.Parameters.EapType.ToString() == "1" || config.Parameters.EapType.ToString() == "3")
					{
						this.Command.Execute(new Request("\x001B{SWF:IA:" + config.Parameters.InnerAuthentication.ToString() + "}", "{SWF:IA:\\d}"));
					}
					// outer name
					if (config.Parameters.EapType.ToString().ToUpper().Equals("1"))
					{
						this.Command.Execute(new Request("\x001B{SWF:TU:" + config.Parameters.OuterName.ToString() + "}", "{SWF:TU:\\d}"));
					}
					
					// enable cert validate
					if (config.Parameters.EapType.ToString() == "1" || config.Parameters.EapType.ToString() == "3"
						 || config.Parameters.EapType.ToString() == "5")
					{
						// Certificate validation is sent for EAP 1, 3 and 5. The two server common
						// names below are sent for the same types, but only when no band is set.
						this.Command.Execute(new Request("\x001B{SWF:V:" + config.Parameters.CertValidation.ToString() + "}", "{SWF:V:\\d}"));
					}
					
					// server cert common name
					if (!config.Parameters.Band.Active || config.Parameters.Band.ToString() == "")
					{
						if (config.Parameters.EapType.ToString() == "1" || config.Parameters.EapType.ToString() == "3" 
							 || config.Parameters.EapType.ToString() == "5")
						{
							this.Command.Execute(new Request("\x001B{SWF:SCN1:" + config.Parameters.ServerCommonName1.ToString() + "}", "{SWF:SCN1:\\d}"));
							this.Command.Execute(new Request("\x001B{SWF:SCN2:" + config.Parameters.ServerCommonName2.ToString() + "}", "{SWF:SCN2:\\d}"));
						}
					}
					// PASSWORD AND login ID
					if (config.Parameters.EapType.ToString() != "0" && config.Parameters.EapType.ToString() != "5"	 
						 && !config.Parameters.EapPassword.ToString().Trim().Equals("")
						 && !config.Parameters.EapUser.ToString().Trim().Equals(""))
					{
						// User name and password are sent together, only for EAP types other than
						// 0 and 5, and only when both are non-blank. If either is blank, nothing
						// is sent for both.
						this.Command.Execute(new Request("\x001B{SWF:PW:" + config.Parameters.EapPassword.ToString() + "}", "{SWF:PW:\\d}"));
						this.Command.Execute(new Request("\x001B{SWF:U:" + config.Parameters.EapUser.ToString() + "}", "{SWF:U:\\d}"));
					}
					// The pre-shared key is sent whenever it is non-blank, whatever the security
					// type chosen above.
					if (!config.Parameters.WpaPresharedKey.ToString().Trim().Equals(""))
						this.Command.Execute(new Request("\x001B{SWF:PK:" + config.Parameters.WpaPresharedKey.ToString() + "}", "{SWF:PK:\\d}"));

					if (config.Parameters.EapType.ToString().StartsWith("4"))
					{
						if (config.Parameters.PACValidation.Value == 1)
						{
							this.Command.Execute(new Request("\x001B{SYS:RUN:8021x set ACQUIRE_PAC ON}", "{SYS:RUN:\\d}"));
						}
						else
						{
							this.Command.Execute(new Request("\x001B{SYS:RUN:8021x set ACQUIRE_PAC OFF}", "{SYS:RUN:\\d}"));
						}
					}

					// certificate
					if (config.Parameters.EapType.ToString().StartsWith("0")
						 || config.Parameters.EapType.ToString().StartsWith("2")
						 || config.Parameters.EapType.ToString().StartsWith("4")
						 || config.Parameters.CertificateAction.ToString().StartsWith("Current"))
					{
						// nothing
					}
					else if (config.Parameters.CertificateAction.ToString().StartsWith("Factory"))
					{
						// Nothing is installed for EAP types starting with 0, 2 or 4, or for the
						// Current action. The Factory action installs a certificate from the
						// printer's /rom path with no password.
						InstallCertificate("/rom/intermec.cer", "");
					}
					else if (config.Parameters.CertificateAction.ToString().StartsWith("Install") && File.Exists(config.Parameters.CertificatePath.ToString()))
					{
                        // The install path matches where WriteResources put the file: the client
                        // pfx path or /c/ca.pfx when conversion was skipped, otherwise the
                        // converted /c/ADMIN/root.cer. Here only the local file's existence is
                        // checked.
                        if (config.Parameters.EapType.Value == 5 && !doCertConversion)
                        {
                            if (config.Parameters.CertificatePath.ToString() == config.Parameters.ClientCertificatePath.ToString())
                            {
                                InstallCertificate(PFX_CLIENT_CERTIFICATE_PATH, config.Parameters.CertificatePassword.ToString());
                            }
                            else
                                InstallCertificate(PFX_CA_CERTIFICATE_PATH, config.Parameters.CertificatePassword.ToString());
                        }
                        else
                        {
                            InstallCertificate("/c/ADMIN/root.cer", config.Parameters.CertificatePassword.ToString());
                        }
					}

					if (config.Parameters.ClientCertificateName.Active)
					{
                     	if(config.Parameters.EapType.Value == 5)
						{ 
                            if (config.Parameters.ClientCertificateAction.Value == 1)
                            {
                                string localClientCertificatePath = config.Parameters.ClientCertificatePath.ToString();
                                // The local file must exist, and its extension picks the CC
                                // command for /c/client.cer or /c/client.pfx, matching the upload
                                // path chosen in WriteResources. The password is trimmed before it
                                // is appended.
                                if (File.Exists(localClientCertificatePath))
                                {
                                    string extension = localClientCertificatePath.Substring(localClientCertificatePath.Length - 3, 3).ToLower();
                                    if (extension != PFX_FILE_EXTENSION && extension != P12_FILE_EXTENSION)
                                    {
                                        InstallClientCertKey(INSTALL_CLIENT_CERTIFICATE_COMMAND, config.Parameters.ClientCertificatePassword.ToString().Trim(), CLIENT_CERTIFICATE_DESCRIPTION);
                                    }
                                    else
                                    {
                                        InstallClientCertKey(INSTALL_CLIENT_CERTIFICATE_PFX_COMMAND, config.Parameters.ClientCertificatePassword.ToString().Trim(), CLIENT_CERTIFICATE_DESCRIPTION);
                                    }
                                }
                            }
						}
					}

					if (config.Parameters.ClientKeyName.Active)
					{
						if(config.Parameters.EapType.Value == 5)
						{
							// ADD ACTION
							if(config.Parameters.ClientKeyAction.Value == 1)
							{	
								string localClientKeyPath  = config.Parameters.ClientKeyPath.ToString();
								if (File.Exists(localClientKeyPath)) 
								{
									// Keys follow the same rule with the CK commands; a pfx or p12
									// key is installed from /c/client.pfx.
									string extension = localClientKeyPath.Substring(localClientKeyPath.Length - 3, 3).ToLower();
                                    if (extension != PFX_FILE_EXTENSION && extension != P12_FILE_EXTENSION)
									{
										InstallClientCertKey(INSTALL_CLIENT_KEY_COMMAND, config.Parameters.ClientKeyPassword.ToString().Trim(), CLIENT_KEY_DESCRIPTION);
									}
									else
									{
										InstallClientCertKey(INSTALL_CLIENT_KEY_PFX_COMMAND, config.Parameters.ClientKeyPassword.ToString().Trim(), CLIENT_KEY_DESCRIPTION);
									}
								}	
							}					
						}
					}

					// PAC
					// network user PASS
					if (config.Parameters.EapType.ToString().StartsWith("4"))
					{
						if (config.Parameters.PACAction.ToString().StartsWith("Current"))
						{
							// nothing
						}
						else if (config.Parameters.PACAction.ToString().StartsWith("Install") && File.Exists(config.Parameters.PACPath.ToString()))
						{
							// Installs from the upload path used by WriteResources, and only if
							// the local PAC file still exists. The Current action sends nothing.
							InstallPAC("/c/ADMIN/root.pac", config.Parameters.PACPassword.ToString());
						}
					}

					// Builds the MIB settings file in /tmp/mibconf by appending '&'-separated
					// key=value fragments, then copies it over /c/ADMIN/.mibconf and removes the
					// temporary file. User values pass through ConvertToMibconf, and fixed
					// fragments are written as they are.
					this.Command.Execute(new Request("\x001B{SYS:RUN:= .MPCU=2&.MPMU=1&.MPSU=1&.PHRU=2 >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					// insert MIB settings into mibconf
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &.READ_COM=" + ConvertToMibconf(config.Parameters.SnmpReadCommunity.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					//ForceRetrigger
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &.TMDU=1&.TCT_LIMIT1=32000000&.TCT_UNIT1=forms >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &.WRT_COM=" + ConvertToMibconf(config.Parameters.SnmpWriteCommunity.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &ALERT_REC=" + ConvertToMibconf(config.Parameters.AlertMailToAddress.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &ALERT_SND=" + ConvertToMibconf(config.Parameters.AlertMailFromAddress.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &ALERT_SRV=" + ConvertToMibconf(config.Parameters.AlertNotificationMethod.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_INP=" + ConvertToMibconf(config.Parameters.AvalancheAgentMode.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_AGENT_ADDR=" + ConvertToMibconf(config.Parameters.AvalancheAgentAddress.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_AGENT_PORT=" + ConvertToMibconf(config.Parameters.AvalancheAgentPort.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_AGENT_USER=" + ConvertToMibconf(config.Parameters.AvalancheAgentUser.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_AGENT_PW=" + ConvertToMibconf(config.Parameters.AvalancheAgentPassword.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &FAMILY=fensanor >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &HPJETADMIN=" + ConvertToMibconf(config.Parameters.HpJetAdmin.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &IONC_ENABLE=default&%2BNET1_QUEUE=on >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &PS_NAME=" + ConvertToMibconf(config.Parameters.PrinterName.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &RTEL_PR1=" + ConvertToMibconf(config.Parameters.TcpPort.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SETUPKEY=" + ConvertToMibconf(config.Parameters.SetupKey.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SMTP_ADDR=" + ConvertToMibconf(config.Parameters.SmtpAddress.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SMTP_INP=" + ConvertToMibconf(config.Parameters.SmtpFromDhcp.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SMTP_PORT=" + ConvertToMibconf(config.Parameters.SmtpPort.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SNMP_AUT=" + ConvertToMibconf(config.Parameters.SnmpAutFailureTrap.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SYS_CONT=" + ConvertToMibconf(config.Parameters.SystemContact.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SYS_LOC=" + ConvertToMibconf(config.Parameters.SystemLocation.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SYS_NAME=" + ConvertToMibconf(config.Parameters.SnmpSystemName.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));

					// The four trap entries of each kind are joined with "%2C+", the
					// ConvertToMibconf form of ", " (',' is 44, giving %2C, and a space gives
					// '+'). The individual values are not encoded. "A", "B", "", "" gives
					// "A%2C+B%2C+%2C+".
					string TrapAddr = config.Parameters.TrapAddress1.ToString() + "%2C+" + config.Parameters.TrapAddress2.ToString() + "%2C+" + config.Parameters.TrapAddress3.ToString() + "%2C+" + config.Parameters.TrapAddress4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAPADDR=" + TrapAddr + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					string TrapPort = config.Parameters.TrapPort1.ToString() + "%2C+" + config.Parameters.TrapPort2.ToString() + "%2C+" + config.Parameters.TrapPort3.ToString() + "%2C+" + config.Parameters.TrapPort4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAPPORT=" + TrapPort + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					string TrapCommunity = config.Parameters.TrapCommunity1.ToString() + "%2C+" + config.Parameters.TrapCommunity2.ToString() + "%2C+" + config.Parameters.TrapCommunity3.ToString() + "%2C+" + config.Parameters.TrapCommunity4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAP_COM=" + TrapCommunity + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					string TrapEnable = config.Parameters.TrapEnable1.ToString() + "%2C+" + config.Parameters.TrapEnable2.ToString() + "%2C+" + config.Parameters.TrapEnable3.ToString() + "%2C+" + config.Parameters.TrapEnable4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAP_ENABLE=" + TrapEnable + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					string TrapName = config.Parameters.TrapName1.ToString() + "%2C+" + config.Parameters.TrapName2.ToString() + "%2C+" + config.Parameters.TrapName3.ToString() + "%2C+" + config.Parameters.TrapName4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAP_TNAME=" + TrapName + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));

					this.Command.Execute(new Request("\x001B{SYS:RUN:= &WINS_ADDR1=" + ConvertToMibconf(config.Parameters.PrimaryWins.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &WINS_ADDR2=" + ConvertToMibconf(config.Parameters.SecondaryWins.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:cp /tmp/mibconf /c/ADMIN/.mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:rm /tmp/mibconf}", "{SYS:RUN:\\d}"));
					// Once the settings file is in place, each alert setting is sent as an
					// snmptrap -ms call with its value in parentheses.
					this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -ms 'odometer1(" + config.Parameters.AlertOdometerCount1.ToString() + ")'}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -ms 'paperend(" + config.Parameters.AlertOutOfPaper.ToString() + ")'}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -ms 'pause(" + config.Parameters.AlertPauseMode.ToString() + ")'}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -ms 'setup(" + config.Parameters.AlertSetupMode.ToString() + ")'}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -ms 'lts(" + config.Parameters.AlertLabelNotTaken.ToString() + ")'}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -ms 'error(" + config.Parameters.AlertErrorCondition.ToString() + ")'}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -ms 'break(" + config.Parameters.AlertApplicationBreak.ToString() + ")'}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -ms 'job-complete(" + config.Parameters.AlertPrintJobComplete.ToString() + ")'}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -ms 'headlifted(" + config.Parameters.AlertDoorOpen.ToString() + ")'}", "{SYS:RUN:\\d}"));

				}

				// other options
				// sleep timer
				if (config.Parameters.SleepTimer.Active)
				{
					// Sleep and standby timers are sent together in one SPW:T command with an
					// empty reply pattern.
					this.Command.Execute(new Request("\x001B{SPW:T:" + config.Parameters.SleepTimer.ToString() + "," + config.Parameters.StandbyTimer.ToString() + "}", ""));
				}

				// voltage protection
				if (config.Parameters.LowPower.Active)
				{
					// Whatever the current culture's decimal separator is, it is replaced with
					// '.', so "3,5" under a comma culture becomes "3.5".
					this.Command.Execute(new Request("\x001B{SSC:V:" + config.Parameters.LowPower.ToString().Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, ".") + "}", "{SSC:V:\\d}"));
				}

				// A PB42 takes darkness with S and other models take K. _model comes from
				// GetPhysicalDeviceInfo, so without that call the K form is used.
				if (this._model == "PB42")
				{
					this.Command.Execute(new Request("\x001B{SSC:E:S," + config.Parameters.DarkAdjust.PrinterSetValue().ToString() + "}", "{SSC:E:\\d}"));
				}
				else
				{
					this.Command.Execute(new Request("\x001B{SSC:E:K," + config.Parameters.DarkAdjust.PrinterSetValue().ToString() + "}", "{SSC:E:\\d}"));
				}

				// COMMIT is sent in easy-print mode, so the mode is switched around it and then
				// back to line print.
				this.EasyPrintMode();
				this.Command.Execute(new Request("{COMMIT}", ""));
				this.LinePrintMode();

				// After a 5-second pause the {CF?} probe is tried up to five times. A user abort
				// is rethrown and ends the wait. Every other failure is ignored, and if all five
				// attempts fail the method returns without error.
				System.Threading.Thread.Sleep(5000);
				int count = 0;
				bool try_again = true;
				while (try_again && count < 5)
				{
					try
					{
						count++;
						this.Command.Execute(new Request("\x1B{CF?}", "{CF!"));
						// request is successful, exit loop
						try_again = false;
					}
					catch (UserAbortException uAbort)
					{
						throw uAbort;
					}
					catch
					{
					}
				}

			}
			catch (LoginDeviceException ldEx)
			{
				throw ldEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Rewrites the whole MIB settings file from config with the same fragments as
		/// WriteParameters, without the snmptrap alerts. It then commits and waits 3 seconds. Every
		/// exception is swallowed, so a failed update is not reported to the caller.
		/// </summary>
		public void updatePrinterName(Configset config)
		{
				try
				{
					// connect SU
					this.Command.Execute(new Request("\x001B{SYS:RUN:su -p pass admin}", "{SYS:RUN:\\d}"));

					
					this.Command.Execute(new Request("\x001B{SYS:RUN:= .MPCU=2&.MPMU=1&.MPSU=1&.PHRU=2 >> /tmp/mibconf}", "{SYS:RUN:\\d}"));

					this.Command.Execute(new Request("\x001B{SYS:RUN:= &.READ_COM=" + ConvertToMibconf(config.Parameters.SnmpReadCommunity.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					//ForceRetrigger
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &.TMDU=1&.TCT_LIMIT1=32000000&.TCT_UNIT1=forms >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &.WRT_COM=" + ConvertToMibconf(config.Parameters.SnmpWriteCommunity.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &ALERT_REC=" + ConvertToMibconf(config.Parameters.AlertMailToAddress.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &ALERT_SND=" + ConvertToMibconf(config.Parameters.AlertMailFromAddress.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &ALERT_SRV=" + ConvertToMibconf(config.Parameters.AlertNotificationMethod.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_INP=" + ConvertToMibconf(config.Parameters.AvalancheAgentMode.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_AGENT_ADDR=" + ConvertToMibconf(config.Parameters.AvalancheAgentAddress.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_AGENT_PORT=" + ConvertToMibconf(config.Parameters.AvalancheAgentPort.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_AGENT_USER=" + ConvertToMibconf(config.Parameters.AvalancheAgentUser.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &AVA_AGENT_PW=" + ConvertToMibconf(config.Parameters.AvalancheAgentPassword.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &FAMILY=fensanor >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &HPJETADMIN=" + ConvertToMibconf(config.Parameters.HpJetAdmin.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &IONC_ENABLE=default&%2BNET1_QUEUE=on >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &PS_NAME=" + ConvertToMibconf(config.Parameters.PrinterName.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &RTEL_PR1=" + ConvertToMibconf(config.Parameters.TcpPort.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SETUPKEY=" + ConvertToMibconf(config.Parameters.SetupKey.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SMTP_ADDR=" + ConvertToMibconf(config.Parameters.SmtpAddress.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SMTP_INP=" + ConvertToMibconf(config.Parameters.SmtpFromDhcp.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SMTP_PORT=" + ConvertToMibconf(config.Parameters.SmtpPort.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SNMP_AUT=" + ConvertToMibconf(config.Parameters.SnmpAutFailureTrap.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SYS_CONT=" + ConvertToMibconf(config.Parameters.SystemContact.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SYS_LOC=" + ConvertToMibconf(config.Parameters.SystemLocation.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &SYS_NAME=" + ConvertToMibconf(config.Parameters.SnmpSystemName.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));

					string TrapAddr = config.Parameters.TrapAddress1.ToString() + "%2C+" + config.Parameters.TrapAddress2.ToString() + "%2C+" + config.Parameters.TrapAddress3.ToString() + "%2C+" + config.Parameters.TrapAddress4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAPADDR=" + TrapAddr + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					string TrapPort = config.Parameters.TrapPort1.ToString() + "%2C+" + config.Parameters.TrapPort2.ToString() + "%2C+" + config.Parameters.TrapPort3.ToString() + "%2C+" + config.Parameters.TrapPort4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAPPORT=" + TrapPort + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					string TrapCommunity = config.Parameters.TrapCommunity1.ToString() + "%2C+" + config.Parameters.TrapCommunity2.ToString() + "%2C+" + config.Parameters.TrapCommunity3.ToString() + "%2C+" + config.Parameters.TrapCommunity4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAP_COM=" + TrapCommunity + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					string TrapEnable = config.Parameters.TrapEnable1.ToString() + "%2C+" + config.Parameters.TrapEnable2.ToString() + "%2C+" + config.Parameters.TrapEnable3.ToString() + "%2C+" + config.Parameters.TrapEnable4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAP_ENABLE=" + TrapEnable + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					string TrapName = config.Parameters.TrapName1.ToString() + "%2C+" + config.Parameters.TrapName2.ToString() + "%2C+" + config.Parameters.TrapName3.ToString() + "%2C+" + config.Parameters.TrapName4.ToString();
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &TRAP_TNAME=" + TrapName + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));

					this.Command.Execute(new Request("\x001B{SYS:RUN:= &WINS_ADDR1=" + ConvertToMibconf(config.Parameters.PrimaryWins.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:= &WINS_ADDR2=" + ConvertToMibconf(config.Parameters.SecondaryWins.ToString()) + " >> /tmp/mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:cp /tmp/mibconf /c/ADMIN/.mibconf}", "{SYS:RUN:\\d}"));
					this.Command.Execute(new Request("\x001B{SYS:RUN:rm /tmp/mibconf}", "{SYS:RUN:\\d}"));
                                        
					// EZ, COMMIT and LP travel in one request instead of going through
					// EasyPrintMode and LinePrintMode, so the printMode cache is not updated here.
					this.Command.Execute(new Request("\x001BEZ{COMMIT}{LP}", ""));
					System.Threading.Thread.Sleep(3000);                    
				}
				catch(Exception)
				{
					
				}
		}

		/// <summary>
		/// Sets the Bluetooth name and commits in a single request whose reply must contain
		/// {SBT:F:0} within 3000. Any failure is swallowed.
		/// </summary>
		public void updateBTDeviceName(Configset config)
		{
			try
			{
				string cmd = "\x001B{SBT:F:" + config.Parameters.BTDeviceName.ToString() + "}";
				cmd += "\x001BEZ{COMMIT}{LP}";
				Request req = new Request(cmd, @".*{SBT:F:0}", 3000);
				this.Command.Execute(req);
                System.Threading.Thread.Sleep(2000);
			}
			catch (Exception)
			{

			}
		}
		/// <summary>
		/// Options are read before parameters because ReadParameters asks which options are active,
		/// and resources come last. The finally ends the batch update and resets change flags, so
		/// the freshly read configuration does not count as modified, even when reading stopped
		/// part way.
		/// </summary>
		public void Read(Configset deviceConfig, Configset userConfig)
		{
			try
			{
				deviceConfig.BeginBatchUpdate();

			    this.ReadOptions(deviceConfig);
			    this.ReadParameters(deviceConfig);
			    this.ReadResources(deviceConfig, userConfig);
			}

			catch (LoginDeviceException ldEx)
			{
				throw ldEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				deviceConfig.EndBatchUpdate();
				deviceConfig.ResetChangedStatus();
			}

		}

		/// <summary>
		/// Rebuilds config.Resources from the printer's font and image lists. Each non-resident
		/// item gets its local source path from UserConfig by ID and, on firmware 11.3 or later,
		/// its size from a directory listing. A failing item is skipped, and any other failure is
		/// swallowed, leaving what was added so far. It relies on _currVersion from
		/// GetPhysicalDeviceInfo.
		/// </summary>
		public void ReadResources(Configset config, Configset UserConfig)
		{
			try
			{
				config.Resources.BeginBatchUpdate();
				config.Resources.Clear();

				// On firmware before 11.3 the listings stay empty, so every size lookup below
				// fails and the sizes from the parsed lists are kept.
				string fontListing = string.Empty;
				string imageListing = string.Empty;
				Response res;
				// Newer Firmware we can read the size of file resrouces.
				//	Static text isn't a file. It is in NVRAM
				if (this._currVersion >= new Version("11.3"))
				{
					// Fonts
					res = this.Command.Execute(new Request(string.Format("\x001B{{SYS:RUN:ll /d/FONT}}"), @"{SYS:RUN:\d}", 8000));
					fontListing = res.Text;
					// Images
					res = this.Command.Execute(new Request(string.Format("\x001B{{SYS:RUN:ll /d/GRAPHIC}}"), @"{SYS:RUN:\d}", 8000));
					imageListing = res.Text;
				}

				foreach (Font font in this.GetFonts())
				{
					try
					{
						int size = 0;
						if (font.ResourceStatus != ResourceBase.ResourceState.RESIDENT)
						{
							ResourceBase res2 = UserConfig.Resources.GetItem(font.GetID());
							if (res2 != null)
							{
								font.SourcePath = res2.SourcePath;

							}
							// Matches the listing row ending in the name: a size of two or more
							// digits, a word, a number, a four-digit number, then the name. A
							// failed match or a size of 0 leaves the list's size in the copy.
							string exp = string.Format(@"(?<Size>\d\d\d*)\s+\w+\s+\d+\s+\d\d\d\d\s+{0}", font.Name);

							Match exMatch = Regex.Match(fontListing, exp);
							if (exMatch.Groups["Size"].Success)
							{
								try
								{
									size = Int32.Parse(exMatch.Groups["Size"].Value);
								}
								catch
								{
									//ignore
								}
							}
						}
						// The item is copied before it is added, so the objects returned by
						// GetFonts are not placed in config themselves.
						Font tmpFont = new Font(font);
						if (size != 0)
						{
							tmpFont.Size = size;
						}
						config.Resources.Add(tmpFont);
					}
					catch
					{
						//ignore
					}
				}


				foreach (Image image in this.GetImages())
				{
					try
					{
						int size = 0;
						if (image.ResourceStatus != ResourceBase.ResourceState.RESIDENT)
						{
							ResourceBase res2 = UserConfig.Resources.GetItem(image.GetID());
							if (res2 != null)
							{
								image.SourcePath = res2.SourcePath;

							}
							string dirExp = string.Format(@"(?<Size>\d\d\d*)\s+\w+\s+\d+\s+\d\d\d\d\s+{0}", image.Name);
							Match exMatch = Regex.Match(imageListing, dirExp);
							if (exMatch.Groups["Size"].Success)
							{
								try
								{
									size = Int32.Parse(exMatch.Groups["Size"].Value);
								}
								catch
								{
									//ignore
								}
							}
						}
						Image tmpImg = new Image(image);
						if (size != 0)
						{
							tmpImg.Size = size;
						}
						config.Resources.Add(tmpImg);
					}
					catch
					{
						//ignore
					}
				}
			}
			catch (Exception)
			{
				// should never be displayed to user
			}
			finally
			{
				config.Resources.ResetChangedStatus();
				config.Resources.EndBatchUpdate();
			}
		}

		/// <summary>
		/// Detects installed options and installs one instance per count that each option's
		/// EvaluateQueryReply reports. All occupied holders are emptied first, so the result
		/// reflects only this detection. Over a network all queries go in one request; otherwise
		/// each option is queried on its own. A missing printhead afterwards throws.
		/// </summary>
		public void ReadOptions(Configset config)
		{
			try
			{
				config.Options.BeginBatchUpdate();

				foreach (Quabedor.ESCP.Core.Configuration.Option.HolderBase holder in config.Options.OptionHolders)
				{
					if (!holder.IsFree)
					{
						holder.UnInstall();
					}
				}
                if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
                {
                    // li keys options by runtime type name, so two supported options of the same
                    // type would make Hashtable.Add throw. qr keys query strings by hash code, so
                    // a query shared by several options is sent once.
                    Hashtable li = new Hashtable();
                    Hashtable qr = new Hashtable();
                    Quabedor.ESCP.Core.Configuration.Option.IOption[] guys = config.Options.GetSupportedOptions();
                    foreach (Quabedor.ESCP.Core.Configuration.Option.IDetectOption ido in guys)
                    {
                        li.Add(ido.GetType().Name, ido);

                        if (!qr.ContainsKey(ido.QueryExp.GetHashCode()))
                        {
                            string exp = ido.QueryExp;
                            qr.Add(ido.QueryExp.GetHashCode(), exp);
                        }
                    }
                    // Hashtable value order is unspecified, so the queries are concatenated in no
                    // fixed order. The trailing echo writes a marker after all replies.
                    ArrayList gals = new ArrayList(qr.Values);
                    string[] many = (string[])gals.ToArray(typeof(string));
                    string hah = string.Join("", many);
                    hah += "\x001B{SYS:RUN:echo '%DATAEND%'}";

                    this.printMode = PrintMode.Unkown;
                    this.LinePrintMode();

                    
                    // The reply must end in {SYS:RUN:0}. It is cut at the marker or, if the marker
                    // is absent, at the first {SYS:RUN:0}. A position of 0 counts as absent,
                    // leaving the text whole.
                    Request req = new Request(hah, @"..*{SYS:RUN:0}", 5000);
                    Response res = this.Command.Execute(req);
                    string resText = res.Text;
                    int poo = resText.IndexOf("%DATAEND%");
                    if (poo > 0)
                    {
                        resText = resText.Substring(0,poo);
                    } else {
                    	poo = resText.IndexOf(@"{SYS:RUN:0}");
                   	    if (poo > 0) {
                      		resText = resText.Substring(0,poo);
                   	    }     
                    }
                    // Every option evaluates the same combined text, so each EvaluateQueryReply
                    // has to find its own reply among the others.
                    foreach (Quabedor.ESCP.Core.Configuration.Option.IDetectOption key in li.Values)
                    {
                        int count = key.EvaluateQueryReply(resText);
                        for (int i = 0; i < count; i++)
                        {
                            config.Options.OptionHolders.ForcedInstall(((OptionBase)key).CreateInstance());
                        }
                    }
                }
                else
                {
                    foreach (Quabedor.ESCP.Core.Configuration.Option.IOption p in config.Options.GetSupportedOptions())
                    {
                        Quabedor.ESCP.Core.Configuration.Option.IDetectOption option = (Quabedor.ESCP.Core.Configuration.Option.IDetectOption)p;
                        // When queried serially, the cache is reset for each option, so ESC EZ{LP}
                        // is sent again before every query.
                        this.printMode = PrintMode.Unkown;
                        this.LinePrintMode();

                        Request req = new Request(option.QueryExp, @"{.+}");
                        Response res = this.Command.Execute(req);
                        int count = option.EvaluateQueryReply(res.Text);
                        for (int i = 0; i < count; i++)
                        {
                            config.Options.OptionHolders.ForcedInstall(((OptionBase)option).CreateInstance());
                        }
                    }
                }
                //POST CONDITION:  EVERY printer has at least a HolderBase that is filled with the actual option,
                //				otherwise, not detected correctly
                //check printhead if empty, should never be empty, if so, throw exception
                if (config.Options.GetPrinthead() == null)
                {
                    throw new System.ApplicationException("Failed to detect Printhead option.");
                }
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				config.Options.EndBatchUpdate();
				config.Options.ResetChangedStatus();
			}

		}

		/// <summary>
		/// Collects the raw replies of many queries into one text and hands it to
		/// ParameterParser.Capture, which fills config.Parameters. Which queries run depends on the
		/// active options and parameters. Network connections wait for {SYS:RUN:0} with short
		/// timeouts, and other connections use the "*" pattern with much longer ones.
		/// </summary>
		public void ReadParameters(Configset config)
		{
			try
			{
				config.Parameters.BeginBatchUpdate();



				string text = String.Empty;

				if (config.Options.IsBluetoothActive)
				{
					// bluetooth

				    text = this.Command.Execute(new Request("\x001B{QST:BA}",@"{QST:BA:.+}")).Text;
				}

				if (config.Options.IsWlanActive)
				{
					// WLAN (Wireless LAN)
					// connect SU

					if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
					{
                        text += this.Command.Execute(new Request("\x001B{SYS:RUN:su -p pass admin}", ".*{SYS:RUN:0}", 3000)).Text;
					}
					else
					{
						text += this.Command.Execute(new Request("\x001B{SYS:RUN:su -p pass admin}", "*", 15000)).Text;
					}

					// ssid

					if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
					{
						text += this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -mw}", ".*{SYS:RUN:0}", 5000)).Text;
					}
					else
					{
				 		text += this.Command.Execute(new Request("\x001B{SYS:RUN:snmptrap -mw}", "*", 25000)).Text;
					}


					// wake up radio
					if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
					{
						text += this.Command.Execute(new Request("\x001B{QST:NW}", "{QST:NW:.+}", 3000)).Text;

					}
					else
					{
						text += this.Command.Execute(new Request("\x001B{QST:NW}", "{QST:NW:.+}", 15000)).Text;
					}

					//.mibconf
					if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
					{
                        text += this.Command.Execute(new Request("\x001B{SYS:RUN:cat /c/ADMIN/.mibconf}", ".*{SYS:RUN:0}", 5000)).Text;
					}
					else
					{
						 text += this.Command.Execute(new Request("\x001B{SYS:RUN:cat /c/ADMIN/.mibconf}", "*", 25000)).Text;
					}

					//setup sw
					if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
					{
                        text += this.Command.Execute(new Request("\x001B{SYS:RUN:setup sw}", ".*{SYS:RUN:0}", 5000)).Text;
					}
					else
					{						text += this.Command.Execute(new Request("\x001B{SYS:RUN:setup sw}", "*", 25000)).Text;
					}

					//TC (TCP/IP Settings)
					
					if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
					{
						text += this.Command.Execute(new Request("\x001B{QST:TC}", "{QST:TC:.+}", 25000)).Text;
					}
					else
					{
						text += this.Command.Execute(new Request("\x001B{QST:TC}", "{QST:TC:.+}", 25000)).Text;
					}
				}

				// These queries run for every printer, regardless of detected options.
				text += this.Command.Execute(new Request("\x001B{BT?}", "{BT!.+}")).Text;


                text += this.Command.Execute(new Request("\x001B{QST:PR}", "{QST:PR:.+}")).Text;

                text += this.Command.Execute(new Request("\x001B{QST:ME}", "{QST:ME:.+}")).Text;

                text += this.Command.Execute(new Request("\x001B{MY?}", "{MY!.+}")).Text;

                text += this.Command.Execute(new Request("\x001B{QST:HW}", "{QST:HW:.+}")).Text;

                text += this.Command.Execute(new Request("\x001B{PH?}", "{PH!.+}")).Text;

				if (config.Parameters.SleepTimer.Active)
				{
					text += this.Command.Execute(new Request("\x001B{QST:PW}", "{QST:PW:.+}")).Text;
				}

				text += this.Command.Execute(new Request("\x001B{CF?}", "{CF!.+}")).Text;

				text += this.Command.Execute(new Request("\x001B{QST:SS}", "{QST:SS:.+}")).Text;

				// Language Support
				if (config.Parameters.Languages.Active)
				{
					// Labels such as LANGUAGES:, PAC: and ACQUIREPac: are placed before untagged
					// command output, which is cut before its {SYS status so only the values
					// remain.
					text += "\r\nLANGUAGES:";
					string tmpStr = "";
					if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
					{
						tmpStr = this.Command.Execute(new Request("\x001B{SYS:RUN:getlanguage -s}", ".*{SYS:RUN:0}", 3000)).Text;
					}
					else
					{
						tmpStr = this.Command.Execute(new Request("\x001B{SYS:RUN:getlanguage -s}", @"\w+(,\w+)+(\r)*(\n)*{SYS:RUN:0}", 20000)).Text;
					}
					text += tmpStr.Substring(0, tmpStr.IndexOf("{SYS"));
				}


				if (config.Options.IsWlanActive)
				{
					// PAC
					text += "\rPAC:";
					string tmpStr = "";
					if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
					{
						tmpStr = this.Command.Execute(new Request("\x001B{SYS:RUN:8021x get PAC}", ".*{SYS:RUN:0}", 3000)).Text;
					}
					else
					{
						tmpStr = this.Command.Execute(new Request("\x001B{SYS:RUN:8021x get PAC}", @".*{SYS:RUN:\d}", 20000)).Text;
					}
					text += tmpStr.Substring(0, tmpStr.IndexOf("{SYS"));

					// AcquirePAC 0 = OFF, 1 = ON  Note: Default is OFF
					text += "\rACQUIREPac:";
					if (ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
					{
						tmpStr = this.Command.Execute(new Request("\x001B{SYS:RUN:8021x get ACQUIRE_PAC}", ".*{SYS:RUN:0}", 3000)).Text;
					}
					else
					{
						tmpStr = this.Command.Execute(new Request("\x001B{SYS:RUN:8021x get ACQUIRE_PAC}", @".*{SYS:RUN:\d}", 20000)).Text;
					}
					text += tmpStr.Substring(0, tmpStr.IndexOf("{SYS"));
				}
                
				// Parsing happens once, after all queries succeeded. A query that throws leaves
				// the parameters untouched apart from the batch end and change reset in finally.
				ParameterParser.Capture(text, config.Parameters);


			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				config.Parameters.EndBatchUpdate();
				config.Parameters.ResetChangedStatus();
			}
		}

		/// <summary>
		/// Percent-encodes characters for the '&amp;'-joined key=value settings file. Codes 33–45,
		/// 47, 58–64, 91–96 and 123–255 become '%' plus upper-case hex, then spaces become '+'.
		/// Letters, digits, '.' and characters above 255 pass unchanged, so "a b@c" gives
		/// "a+b%40c". '+' (43) is encoded before spaces are turned into '+', so a literal plus
		/// stays distinct.
		/// </summary>
		private string ConvertToMibconf(string text)
		{
			for (int i = 33; i < 46; i++)
			{
				text = text.Replace(Convert.ToChar(i).ToString(), "%" + i.ToString("x").ToUpper());
			}
			int index = 47;
			text = text.Replace(Convert.ToChar(index).ToString(), "%" + index.ToString("x").ToUpper());

			for (int i = 58; i < 65; i++)
			{
				text = text.Replace(Convert.ToChar(i).ToString(), "%" + i.ToString("x").ToUpper());
			}

			for (int i = 91; i < 97; i++)
			{
				text = text.Replace(Convert.ToChar(i).ToString(), "%" + i.ToString("x").ToUpper());
			}

			for (int i = 123; i < 256; i++)
			{
				text = text.Replace(Convert.ToChar(i).ToString(), "%" + i.ToString("x").ToUpper());
			}

			text = text.Replace(" ", "+");

			return text;
		}
	}
}
