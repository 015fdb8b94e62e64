/*
 * Looks up USB printer details in the local machine registry and keeps no state between calls.
 * GetVidPidAndCPU turns a model and language into candidate vid/pid strings and finds the Enum\USB
 * subkey whose name contains a serial number. GetUsbPrinter follows a device subkey's
 * ParentIdPrefix value to the Windows printer whose PnPData DeviceInstanceId contains it, and
 * IsConnected checks the Linked flag of a device class entry. Registry errors, including keys that
 * are missing or unreadable without administrator rights, are swallowed and come back as an empty
 * string or false.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using System.Text.RegularExpressions;

namespace Quabedor.Shared
{
	public partial class UsbRegPrinter
	{
		public UsbRegPrinter()
		{
		}

		/// <summary>
		/// Scans each Enum\USB subkey whose name contains VidPid, ignoring case, and under it the
		/// subkeys whose names start with CPU. The first one whose ParentIdPrefix leads to a
		/// printer name is returned. A missing key makes OpenSubKey return null, and the exception
		/// that follows ends the search with an empty string.
		/// </summary>
		public string GetUsbPrinter(string VidPid, string CPU)
		{
			string ParentIdPrefix = "";
			string USBENUM_REG = @"SYSTEM\CurrentControlSet\Enum\USB\";
			Microsoft.Win32.RegistryKey USBENUM = null;
			Microsoft.Win32.RegistryKey PRINTENUM = null;

			try 
			{
				USBENUM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(USBENUM_REG);
				string[] keyNames = USBENUM.GetSubKeyNames(); 
				for(int i=0;i<=keyNames.GetUpperBound(0);i++)
				{ 
					//match the Vid/Pid of the printer
					if(keyNames[i].ToUpper().IndexOf(VidPid.ToUpper()) >= 0)
					{
						PRINTENUM = USBENUM.OpenSubKey(keyNames[i]);
						string[] keyNames2 = PRINTENUM.GetSubKeyNames(); 
						for(int j=0;j<=keyNames2.GetUpperBound(0);j++)
						{ 
							// cpu string : 5&35737C41&??&D04412B653C34425
							if(keyNames2[j].ToUpper().IndexOf(CPU.ToUpper()) == 0)
							{
								Microsoft.Win32.RegistryKey CPUKey = PRINTENUM.OpenSubKey(keyNames2[j]);   
								// The default keeps a missing value from turning into null before
								// ToString.
								ParentIdPrefix = CPUKey.GetValue("ParentIdPrefix", "").ToString();
								CPUKey.Close();
								string printerName = GetPcPrinterName(ParentIdPrefix);
								// No printer was found for this subkey, so the scan goes on to the
								// remaining subkeys and devices.
								if(printerName.Length != 0)
								{
									return printerName;
								}
							}
						}
						PRINTENUM.Close();
					}
				}
			}
			catch 
			{
				// Client access denied, need admin privs to list USB devices
			}
			finally
			{
				// Covers the early return and exceptions, where a device key opened in the loop is
				// still open.
				if(PRINTENUM != null) PRINTENUM.Close();
				if(USBENUM != null) USBENUM.Close();
			}
			return String.Empty;
		}

		/// <summary>
		/// Opens the key for this exact vid/pid and returns the name of its first subkey that
		/// contains serialNo anywhere, ignoring case; GetVidPidAndCPU reports that name as CPU.
		/// Returns an empty string when the key is missing or unreadable, or when no subkey
		/// matches.
		/// </summary>
		public string GetCPUFromVidPidAndSerialNo(string VidPid, string serialNo) 
		{
			try 
			{
				Microsoft.Win32.RegistryKey USBENUM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB\" + VidPid);
				string[] keyNames = USBENUM.GetSubKeyNames(); 
				for(int i=0;i<=keyNames.GetUpperBound(0);i++)
				{ 
					if(keyNames[i].ToUpper().IndexOf(serialNo.ToUpper()) >= 0)
					{
						return keyNames[i].ToString();
					}
				}
			}
			catch 
			{
				// Client access denied, need admin privs to list USB devices
			}
			return String.Empty;
		}

		/// <summary>
		/// Walks each printer under Control\Print\Printers and returns the Name value of the first
		/// one whose PnPData DeviceInstanceId contains ParentIdPrefix. Printers lacking PnPData or
		/// the value fail inside the inner try and are skipped. If the printers key itself cannot
		/// be read, the result is an empty string.
		/// </summary>
		public string GetPcPrinterName(string ParentIdPrefix) 
		{
			string DeviceInstanceID = "";
			string PRINTENUM_REG = @"SYSTEM\CurrentControlSet\Control\Print\Printers";
			Microsoft.Win32.RegistryKey PRINTENUM = null;

			try 
			{
				PRINTENUM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(PRINTENUM_REG);
				Microsoft.Win32.RegistryKey PrinterKey = null;
				Microsoft.Win32.RegistryKey PnpKey = null;
				string[] keyNames = PRINTENUM.GetSubKeyNames(); 
				for(int i=0;i<=keyNames.GetUpperBound(0);i++)
				{ 
					try 
					{
						// pc printer name 
						PrinterKey = PRINTENUM.OpenSubKey(keyNames[i]);
								
						// device parentid
						PnpKey = PRINTENUM.OpenSubKey(keyNames[i] + @"\PnPData");
						DeviceInstanceID = PnpKey.GetValue("DeviceInstanceId").ToString();
						// IndexOf must be above 0, so a DeviceInstanceId that starts with the
						// prefix does not match.
						if(DeviceInstanceID.ToUpper().IndexOf(ParentIdPrefix.ToUpper()) > 0)
						{
							// exit if found
							return PrinterKey.GetValue("Name").ToString();
						}
					}
					catch 
					{
					}
					finally
					{
						// Also runs on the early return, so both keys are closed after the name
						// has been read.
						if(PrinterKey != null) PrinterKey.Close();
						if(PnpKey != null) PnpKey.Close();
					}
				}  
			}
			catch 
			{
				return "";
			}
			finally
			{
				if(PRINTENUM != null) PRINTENUM.Close();
			}
			return "";
		}

		/// <summary>
		/// Looks under one device class key for subkeys whose names contain both VidPid and CPU
		/// after the first character, ignoring case. Returns true if any of them has a #\Control
		/// subkey whose Linked value is the string 1. A subkey without that value is skipped, and
		/// any other failure gives false.
		/// </summary>
		public bool IsConnected(string VidPid, string CPU)
		{
			string USB_ENUM = @"SYSTEM\CurrentControlSet\Control\DeviceClasses\{a5dcbf10-6530-11d2-901f-00c04fb951ed}";
			Microsoft.Win32.RegistryKey USBENUM = null;
			try 
			{
				Microsoft.Win32.RegistryKey uSBENUM = null;
				USBENUM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(USB_ENUM);
				string[] keyNames = USBENUM.GetSubKeyNames(); 
				for(int i=0;i<=keyNames.GetUpperBound(0);i++)
				{ 
					if(keyNames[i].ToUpper().IndexOf(VidPid.ToUpper()) > 0 && keyNames[i].ToUpper().IndexOf(CPU.ToUpper()) > 0)
					{
						try 
						{
							uSBENUM = USBENUM.OpenSubKey(keyNames[i] + @"\#\Control");
							string linked = uSBENUM.GetValue("Linked").ToString();
							if (linked.Equals("1"))
							{
								return true;						
							}
						}
						catch 
						{			
						}
						finally
						{
							if(uSBENUM != null) uSBENUM.Close();
						}
					}
				}
			}
			catch 
			{
				// clients cannot access the registry
			}
			finally
			{
				if(USBENUM != null) USBENUM.Close();
			}
			return false;
		}

		/// <summary>
		/// Tries each candidate vid/pid in order and stops at the first one with a subkey matching
		/// serialNo, filling both out values from it. With no candidate or no match, both stay
		/// empty and false is returned.
		/// </summary>
		public bool GetVidPidAndCPU(string model, string language, string serialNo, out string VidPid, out string CPU)
		{
			bool portFound = false;
			VidPid = string.Empty;
			CPU = string.Empty;
			string[] vidpids = GetVidPidForModelAndLanguage(model, language);
			foreach(string vidpid in vidpids)
			{
				string cpuTmp = GetCPUFromVidPidAndSerialNo(vidpid, serialNo);
				if(cpuTmp.Length != 0)
				{
					portFound = true;
					CPU = cpuTmp;
					VidPid = vidpid;
					break;
				}
			}

			return portFound;
		}

		/// <summary>
		/// Pulls a family code from the model, chooses one or two product id suffixes from that
		/// code and the language, and builds vid/pid strings with the fixed prefix. Unknown
		/// families, and languages a family does not list, yield an empty array.
		/// </summary>
		private string[] GetVidPidForModelAndLanguage(string model, string language)
		{
			string pid = string.Empty;
			string pid2 = string.Empty;
			string familyCode = string.Empty;
			// Matches P, then one of B, F, M, X, D or W, then a digit, then one letter, digit or
			// underscore, anywhere in the model; only the first match is used.
			string pattern = @"P(B|F|M|X|D|W)\d[\d\w]";

			if(Regex.Match(model, pattern).Success)
			{
				familyCode = Regex.Match(model, pattern).Value;
			}
	
			switch(familyCode)
			{
				case "PF8t":
					pid = "18";
					break;
				case "PF8d":
					pid = "19";
					break;
				case "PF2i":
					// Language names are compared exactly and case-sensitively, and an unlisted
					// language leaves the suffix empty.
					if(language.Equals("FP")) pid = "05";
					else if(language.Equals("IPL")) pid = "0a";
					break;
				case "PF4i":
					if(language.Equals("FP")) pid = "06";
					else if(language.Equals("IPL")) pid = "0b";
					break;
				case "PM4i":
					if(language.Equals("FP")) pid = "07";
					else if(language.Equals("IPL")) pid = "0c";
					break;
				case "PX4i":
					if(language.Equals("FP")) pid = "08";
					else if(language.Equals("IPL")) pid = "0d";
					break;
				case "PX6i":
					if(language.Equals("FP")) pid = "09";
					else if(language.Equals("IPL")) pid = "0e";
					break;
				case "TALRETOR":
					if(language.Equals("FP")) pid = "13";
					else if(language.Equals("IPL")) pid = "14";
					else if(language.Equals("DALDEBEX")) pid = "12";
                    break;
				case "PD42":
					if(language.Equals("FP")) pid = "16";
					else if(language.Equals("IPL")) pid = "17";
					else if(language.Equals("DALDEBEX")) pid = "15";
					break;
				case "PB50":
					if(language.Equals("FP")) pid = "1a";
					else if(language.Equals("IPL")) pid = "1b";
					else if(language.Equals("ESCP")) pid = "1c";
					else if(language.Equals("DALDEBEX")) pid = "1d";
					break;
				case "PB51":
					if(language.Equals("FP")) pid = "2f";
					else if(language.Equals("IPL")) pid = "30";
					else if(language.Equals("ESCP")) pid = "31";
					break;
				case "PW50":
					pid = "52";
					break;
				case "PB42":
					pid = "22";
					break;
				case "PB21":
					// Only PB21 and PB31 set a second suffix, which gives two candidates.
					if(language.Equals("FP"))
					{
						pid  = "23";
						pid2 = "32";
					}
					else if(language.Equals("IPL"))
					{
						pid  = "24";
						pid2 = "33";
					}
					else if(language.Equals("ESCP"))
					{
						pid  = "25";
						pid2 = "34";
					}
					break;
				case "PB22":
					if(language.Equals("FP"))
					{
						pid = "26";
					}
					else if(language.Equals("IPL"))
					{
						pid  = "27";
					}
					else if(language.Equals("ESCP"))
					{
						pid  = "28";
					}
					break;
				case "PB31":
					if(language.Equals("FP"))
					{
						pid  = "2c";
						pid2 = "35";
					}
					else if(language.Equals("IPL"))
					{
						pid  = "2d";
						pid2 = "36";
					}
					else if(language.Equals("ESCP"))
					{
						pid  = "2e";
						pid2 = "37";
					}
					break;
				case "PB32":
					if(language.Equals("FP"))
					{
						pid = "29";
					}
					else if(language.Equals("IPL"))
					{
						pid  = "2a";
					}
					else if(language.Equals("ESCP"))
					{
						pid  = "2b";
					}
					break;
			}
			// Example: PB21 with IPL gives Vid_067e&Pid_0024 followed by Vid_067e&Pid_0033, and
			// GetVidPidAndCPU tries the first one first.
			if(pid2.Length != 0)
			{
				string[] vidpids = new string[]{"Vid_067e&Pid_00" + pid, "Vid_067e&Pid_00" + pid2};
				return vidpids;
			}
			else if(pid.Length != 0)
			{
				string[] vidpids = new string[]{"Vid_067e&Pid_00" + pid};
				return vidpids;
			}
			return new string[0];
		}
	}
}
