/*
 * Holds the SNMPv3 settings for a printer using the IPWorks SNMP types: a user name, the
 * authentication protocol and password, the encryption algorithm and password, and the SNMP
 * version. Each property is a plain get/set over its field with no checks. Every field keeps its
 * default, null for strings and the default enum value, until assigned.
 */
using nsoftware.IPWorksSSNMP;

namespace Quabedor.AddPrinterWizard
{
	internal class Snmpv3Info
	{
		private string _user;
		private nsoftware.IPWorksSSNMP.SnmpmgrAuthenticationProtocols _authenticationProtocol;
		private string _authenticationPassword;
		private nsoftware.IPWorksSSNMP.SnmpmgrEncryptionAlgorithms _encryptionAlgorithm;
		private string _encriptionPassword;
		private nsoftware.IPWorksSSNMP.SnmpmgrSNMPVersions _sNMPVersion;

		public string User
		{
			get { return _user; }
			set { _user = value; }
		}
		public nsoftware.IPWorksSSNMP.SnmpmgrAuthenticationProtocols AuthPro
		{
			get { return _authenticationProtocol; }
			set { _authenticationProtocol = value; }
		}
		public string AuthPass
		{
			get { return _authenticationPassword; }
			set { _authenticationPassword = value; }
		}
		public nsoftware.IPWorksSSNMP.SnmpmgrEncryptionAlgorithms EncAlg
		{
			get { return _encryptionAlgorithm; }
			set { _encryptionAlgorithm = value; }
		}
		public string EncPass
		{
			get { return _encriptionPassword; }
			set { _encriptionPassword = value; }
		}
		public nsoftware.IPWorksSSNMP.SnmpmgrSNMPVersions SNMPVersion
		{
			get { return _sNMPVersion; }
			set { _sNMPVersion = value; }
		}

		public Snmpv3Info()
		{
		}
	}
}
