using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using CAPICOM;

namespace Quabedor.Shared.Utilities
{
    /// <summary>
    /// Class with static methods and properties for validating certificates.
    /// </summary>
    public class CertificateUtil
    {
        /// <summary>
        /// Created once in the static constructor; no method shown reads it, so its switch value
        /// has no effect on this code.
        /// </summary>
        private static BooleanSwitch certDebugSwitch;

        static CertificateUtil()		
        {
            certDebugSwitch = new BooleanSwitch("certDebug", "Turns debugging of certificates on or off");
        }


        /// <summary>
        /// Converts one certificate from one to another
        /// </summary>
        /// <param name="orignalFileName">Name of certificate file to convert</param>
        /// <param name="password">Password on orginal certificate, use "" if no password</param>
        /// <param name="newFileName">Name of cert file to write</param>
        public static void ConvertToCer(string orignalFileName, string password, string newFileName)
        {
            // Stays null only if LoadCertificate throws, so Save is never reached with a null
            // certificate.
            ICertificate2 cert = null;
            try
            {
                cert = LoadCertificate(orignalFileName, password);
            }
            catch (Exception ex)
            {
                throw;
            }

            //delete the file it might exists
            FileStream fs = File.Create(newFileName);
            // The stream is closed before the delete, otherwise File.Delete would fail on the open
            // handle.
            fs.Close();
            // Creating then deleting means a missing directory or a read-only target fails here,
            // before Save runs.
            File.Delete(newFileName);
            
            try
            {
                // Only the end-entity certificate is written; the password is passed through even
                // though CER output holds no private key.
                cert.Save(newFileName, password, CAPICOM_CERTIFICATE_SAVE_AS_TYPE.CAPICOM_CERTIFICATE_SAVE_AS_CER, CAPICOM_CERTIFICATE_INCLUDE_OPTION.CAPICOM_CERTIFICATE_INCLUDE_END_ENTITY_ONLY);
            }
            catch (Exception ex)
            {
                throw;	
            }

        }

		/// <summary>
		/// Converts one certificate from one to another
		/// </summary>
		/// <param name="orignalFileName">Name of certificate file to convert</param>
		/// <param name="newFileName">Name of cert file to write</param>
		public static void ConvertToCer(string orignalFileName, string newFileName)
		{
			// An empty password is what LoadCertificate uses for an unprotected file; null is also
			// turned into empty there.
			ConvertToCer(orignalFileName, "", newFileName);
		}

		/// <summary>
		/// Checks a certificate file to see if it requires a the correct password.  Returns false if
		/// the password is incorrect, and throws an exception if there is any other problems
		/// </summary>
		/// <param name="certificateFileName"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public static bool IsValidPassword(string certificateFileName, string password)
		{
			try
			{
				// The loaded certificate is discarded; only whether the load threw matters.
				ICertificate2 cert = LoadCertificate(certificateFileName, password);
			}
			catch (CertPasswordException)
			{
				// A wrong password is reported as false, but a missing file or unreadable data
				// still throws.
				return false;
			}
			catch (Exception ex)
			{
				throw;
			}
			return true;
		}

		/// <summary>
		/// Tests whether a certificate file requires a password
		/// </summary>
		/// <param name="certificateFileName">filename and path</param>
		/// <returns>true or false on success, throws and exception on error</returns>
		public static bool RequiresPassword(string certificateFileName)
		{
			ICertificate2 cert = null;
			try
			{
				// Loading with an empty password succeeds for unprotected files and fails with
				// CertPasswordException for protected ones.
				cert = LoadCertificate(certificateFileName, ""); 
				// Reading the issuer name forces the data to be decoded, so a password failure
				// surfaces here even if the load did not throw.
				cert.GetInfo(CAPICOM_CERT_INFO_TYPE.CAPICOM_CERT_INFO_ISSUER_SIMPLE_NAME);//can find out if password is bad because it won't decrypt and marshal the information
			}
			catch (CertPasswordException ex)
			{
				return true;
			}
			catch (Exception ex)
			{
				throw;
			}
			// Reached only when both the load and the issuer read succeed with no password.
			return false;
		}

		public static bool IsCertificate(string certificateFileName)
		{
			// Passing an empty password means a protected file still counts as a certificate,
			// through the password exception.
			return IsCertificate(certificateFileName, "");
		}

		public static bool IsCertificate(string certificateFileName, string password)
		{
			try
			{
				ICertificate2 cert = LoadCertificate(certificateFileName, password); 
			}
			catch (CertPasswordException ex)
			{
				// A password error means the file parsed far enough to be recognised, so it counts
				// as a certificate.
				return true;
			}
			catch (CertReadException ex)
			{
				// Only CertReadException gives false; a missing file or an unmapped COM error
				// still propagates.
				return false;
			}
			return true;	
		}

		public static string GetSubjectName(string certificateFileName, string password)
		{
			ICertificate2 cert = null;
			try
			{
				cert = LoadCertificate(certificateFileName, password); 
			}
			catch (Exception ex)
			{
				throw;
			}
			// Returns the simple subject name, not the full distinguished name.
			return cert.GetInfo(CAPICOM_CERT_INFO_TYPE.CAPICOM_CERT_INFO_SUBJECT_SIMPLE_NAME);
		}

		public static string GetSubjectName(string certificateFileName)
		{
			// Throws CertPasswordException for a protected file, since an empty password is used.
			return GetSubjectName(certificateFileName, "");
		}

		/// <summary>
		/// Loads a certificate out a file on disk, using a password
		/// Returns a certificate2 object, throws an exception on error
		/// </summary>
		/// <param name="fileName">File and path on disk, or relative path to file</param>
		/// <param name="password">password to use to access certificate</param>
		/// <returns>Certificate or exception on failure</returns>
		private static ICertificate2 LoadCertificate(string fileName, string password)
		{
			// A fresh store is made on each call, so certificates never build up between loads.
			StoreClass store = new StoreClass();
			ICertificate2 cert = null;

			//Certificate is checked later to see if we have it, but if user gave us a file that didn't exist
			//this is what we return
			if (!File.Exists(fileName))
			{
				// Checked first so a missing file gives FileNotFoundException rather than a COM
				// error code.
				throw new FileNotFoundException(fileName + " could not be found",fileName);
			}

			try
			{
				//open a memory only store that will not save to disk
				store.Open(CAPICOM_STORE_LOCATION.CAPICOM_MEMORY_STORE, "first", CAPICOM_STORE_OPEN_MODE.CAPICOM_STORE_OPEN_READ_WRITE);

				//load a certificate
				store.Load(fileName, // Location of your certificate file
					(password == null ? "": password), // Password
					CAPICOM_KEY_STORAGE_FLAG.CAPICOM_KEY_STORAGE_DEFAULT); // Default (User) key storage
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				// Only two COM codes are translated; any other COMException is rethrown unchanged.
				switch(ex.ErrorCode)
				{
					//password null, or invalid
					case -2147024810:  
						// Callers such as IsValidPassword and RequiresPassword rely on this type
						// to tell a bad password apart from other failures.
						throw new CertPasswordException("Password is missing or incorrect", ex);

					//invalid certficate
					case -2146885623:
						// IsCertificate relies on this type to return false for a file that is not
						// a certificate.
						throw new CertReadException("Unable to read certificate", ex);
					default:
						throw;					
				}
			}
			catch (Exception ex)
			{
				throw;
			}

			try
			{
				//Certifcate collection count is 1 based, not 0 based
				cert = (ICertificate2)store.Certificates[1];
			}
			catch (Exception ex)
			{
				throw;
			}

			return(cert);
		}

		public static void ShowCert(string fileName, string password)
		{
			ICertificate2 cert = null;
			try
			{
				cert = LoadCertificate(fileName, password);
				
				// Opens the CAPICOM certificate dialog, so it needs an interactive session.
				cert.Display();

			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
    /// <summary>
    /// CertificateException exception ... this means that something is wrong with the certificate we found
    /// valid password but no password.
    /// </summary>
    public class CertPasswordException : System.ApplicationException
    {
        /// <summary>
        /// Base constructor that includes an exception
        /// </summary>
        /// <param name="message">Message to setup the exception with</param>
        public CertPasswordException(string message, System.Exception innerException) : base (message, innerException)
        {
        }

        /// <summary>
        /// Base constructor that includes a message
        /// </summary>
        /// <param name="message">Message to setup the exception with</param>
        public CertPasswordException(string message): base (message)
		{
        }
      

        /// <summary>
        /// Base constructor
        /// </summary>

        public CertPasswordException()
        {

        }

    }



    /// <summary>
    /// CertificateException exception ... this means that something is wrong with this certificate that we are not sure about
    /// </summary>
    public class CertReadException : System.ApplicationException
    {
        /// <summary>
        /// Base constructor
        /// </summary>
        public CertReadException()
        {

        }

        /// <summary>
        /// Base constructor that includes an exception
        /// </summary>
        /// <param name="message">Message to setup the exception with</param>
        public CertReadException(string message, System.Exception innerException) : base (message, innerException)
        {
        }

        /// <summary>
        /// Base constructor that includes a message
        /// </summary>
        /// <param name="message">Message to setup the exception with</param>
        public CertReadException(string message): base (message)
        {
        }
      
    }

	/// <summary>
	/// PACException exception ... this means that something is wrong with the PAC we found probably a
	/// valid password but no password.
	/// </summary>
	public class PACPasswordException : System.ApplicationException
	{
		/// <summary>
		/// Base constructor that includes an exception
		/// </summary>
		/// <param name="message">Message to setup the exception with</param>
		public PACPasswordException(string message, System.Exception innerException) : base (message, innerException)
		{
		}

		/// <summary>
		/// Base constructor that includes a message
		/// </summary>
		/// <param name="message">Message to setup the exception with</param>
		public PACPasswordException(string message): base (message)
		{
		}
      

		/// <summary>
		/// Base constructor
		/// </summary>

		public PACPasswordException()
		{

		}

	}



	/// <summary>
	/// PACException exception ... this means that something is wrong with this PAC that we are not sure about
	/// </summary>
	public class PACReadException : System.ApplicationException
	{
		/// <summary>
		/// Base constructor
		/// </summary>
		public PACReadException()
		{

		}

		/// <summary>
		/// Base constructor that includes an exception
		/// </summary>
		/// <param name="message">Message to setup the exception with</param>
		public PACReadException(string message, System.Exception innerException) : base (message, innerException)
		{
		}

		/// <summary>
		/// Base constructor that includes a message
		/// </summary>
		/// <param name="message">Message to setup the exception with</param>
		public PACReadException(string message): base (message)
		{
		}
      
	}

    ///<summary>
    /// FirmwareInfo - This is a derivitive class that gets the information from the header of the firmware file
    ///</summary>
    public class FirmwareInfo
    {

        #region Data structure for checking signatures
        //BOOT_HDR_SIGNATURE
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
        private struct NetOsHeader
        {
            /// <summary>
            /// Field order and sizes must match the binary layout, because the struct is filled by
            /// PtrToStructure.
            /// </summary>
            public readonly uint headerSize; // length of the entire image file
            public readonly uint naHeaderSize; // length of this table

            /// <summary>
            /// Eight one-byte chars; RawDeserialize reads them as ANSI bytes.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public readonly char[] signature;	// "bootHdr\0"
            public readonly uint version;		// table version: 0 or 1
            public readonly uint flags;		// see flag declarations below
            public readonly uint flashAddress;	// address to store the kernel image to on the module
            public readonly uint ramAddress;	// load address for the kernel image
            public readonly uint size;		// length of the download kernel image
            public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype)
            {
                int rawsize = System.Runtime.InteropServices.Marshal.SizeOf(anytype);
                // This only checks the array length, not offset plus size, so a match near the end
                // of the buffer can still make Copy throw.
                if (rawsize > rawdatas.Length)
                    return null;
                // Unmanaged memory is freed only if Copy and PtrToStructure do not throw.
                IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
                System.Runtime.InteropServices.Marshal.Copy(rawdatas, offset, buffer, rawsize);
                object retobj = System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, anytype);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                return retobj;
            }
            public static byte[] RawSerialize(object anything)
            {
                int rawsize = System.Runtime.InteropServices.Marshal.SizeOf(anything);
                IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
                System.Runtime.InteropServices.Marshal.StructureToPtr(anything, buffer, false);
                byte[] rawdatas = new byte[rawsize];
                System.Runtime.InteropServices.Marshal.Copy(buffer, rawdatas, 0, rawsize);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                return rawdatas;
            }
        }



        /* pieces of kernal info */
        //namck81   "\t@(#)KERN\0\0version\0D24_x96\0\0\0\0\0 1.00"
        //namck91   "\t@(#)KERN, version\0AX__c103__, FP\0D24_x96\0\0\0\0\0 1.02"
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        private struct What //from pb42
        {
            /// <summary>
            /// Pack = 1 keeps the shorts and ints without padding, so field offsets match the
            /// on-disk bytes.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public readonly char[] what1; //should be {'\t', '@', '(', '#'}, what2 should be "KERN"

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public readonly char[] what2;

            /// <summary>
            /// 4 + 4 + 2 + 2 + 4 + 4 + 4 gives 24 bytes in total with Pack = 1.
            /// </summary>
            public readonly short whLength; // bytes to go before INT16    size offset to where the rest of the line is mem address
            public readonly short aLength; // bytes to go before INT16      arch offset to the memoire address that we might see
            public readonly int size; // bytes to go before 	               sz_str    offset to the memoire address that we might see
            public readonly int self; // bytes to go before 	               myself   offset to the where the actual beginning of the image is
            /// <summary>
            /// Read as an address in the image; GetFirmwareInfo subtracts self to get a file
            /// offset.
            /// </summary>
            public readonly int name; // bytes to go before 	               name     offset to the where the name string is (\0 terminated string)

            public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype)
            {
                int rawsize = System.Runtime.InteropServices.Marshal.SizeOf(anytype);
                if (rawsize > rawdatas.Length)
                    return null;
                IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
                System.Runtime.InteropServices.Marshal.Copy(rawdatas, offset, buffer, rawsize);
                object retobj = System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, anytype);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                return retobj;
            }
            public static byte[] RawSerialize(object anything)
            {
                int rawsize = System.Runtime.InteropServices.Marshal.SizeOf(anything);
                IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
                System.Runtime.InteropServices.Marshal.StructureToPtr(anything, buffer, false);
                byte[] rawdatas = new byte[rawsize];
                System.Runtime.InteropServices.Marshal.Copy(buffer, rawdatas, 0, rawsize);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                return rawdatas;
            }
        }

        //from the carnival
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        private struct KernalExtras
        {
            public readonly uint flags;
            public readonly uint version;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public readonly char[] platform; // "PB__" "PB50" "LANR" 

            /// <summary>
            /// Thirty-four chars; trailing NULs and spaces are trimmed to give the full firmware
            /// name.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 34)]
            public readonly char[] interpreter; //like "DaldeBex Version 2.2.29b" or "Multilingual Version 11.6.0f"

            public readonly uint reserved;
            /// <summary>
            /// Not used; GetFirmwareInfo deserialises KernalExtras through
            /// NetOsHeader.RawDeserialize, which behaves the same.
            /// </summary>
            public static object RawDeserialize(byte[] rawdatas, int offset, Type anytype)
            {
                int rawsize = System.Runtime.InteropServices.Marshal.SizeOf(anytype);
                if (rawsize > rawdatas.Length)
                    return null;
                IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
                System.Runtime.InteropServices.Marshal.Copy(rawdatas, offset, buffer, rawsize);
                object retobj = System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, anytype);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                return retobj;
            }
            public static byte[] RawSerialize(object anything)
            {
                int rawsize = System.Runtime.InteropServices.Marshal.SizeOf(anything);
                IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(rawsize);
                System.Runtime.InteropServices.Marshal.StructureToPtr(anything, buffer, false);
                byte[] rawdatas = new byte[rawsize];
                System.Runtime.InteropServices.Marshal.Copy(buffer, rawdatas, 0, rawsize);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                return rawdatas;
            }
        }
        #endregion

        #region Enum declarations
        /// <summary>
        /// Values are set explicitly so their numbers stay fixed if members are added or reordered.
        /// </summary>
        public enum enumPlatformID
        {
            UNKNOWN = 0,
            D24 = 1,
            PB42 = 2,
            FENSANOR = 3,
            CARNIVAL = 4,
            DELTA = 5,
            LIDOANDRHODES = 6,
            GALLAREX = 7,
            /// <summary>
            /// Platforms the ESC/P firmware installer tells apart: WF1 firmware always restarts
            /// as ZPL (VR!F:), DB1 firmware does so from 11.5.0 on.
            /// </summary>
            WF1 = 10,
            DB1 = 11,
            /// <summary>
            /// The names the device code compares against; each stands for the member above.
            /// </summary>
            Unknown = UNKNOWN,
            Fensanor = FENSANOR,
            Carnival = CARNIVAL,
            Delta = DELTA,
            LidoRhodes = LIDOANDRHODES,
            Undefined = UNKNOWN,
            Gallarex = GALLAREX,
            NotApplicable = UNKNOWN
        }

        /// <summary>
        /// LanguageType maps text to these values; MULTILANGUAGE is set only by GetFirmwareInfo,
        /// never by LanguageType.
        /// </summary>
        public enum enumPrinterLanguage
        {
            UNKNOWN = 0,	//unknown firmware type
            FP = 1,			//Fingerprint"
            IPL = 2,		//IPL"
            ESCP = 3,		//ESC/P"
            DaldeBex = 4,		//DaldeBex"
            MULTILANGUAGE = 5,
            /// <summary>
            /// No language change: the restart is watched for the "HELLO" greeting.
            /// </summary>
            None = 6,
            /// <summary>
            /// A ZPL printer reports its restart with "VR!F:" instead of "HELLO".
            /// </summary>
            ZPL = 7,
            Unknown = UNKNOWN
        }

        #endregion

        /// <summary>
        /// For example "Multilingual 12.1.2 (Model_2679)" gives name "Multilingual", ver "12.1.2"
        /// and an empty subname, because subname stops at "(".
        /// </summary>
        private string _nameFilterExpr = @"(?<name>[\w/]+)(?:\s+Version)?\s+(?<ver>[\d\.]+)\s*(?<subname>[^\(]*)";
        private string _filename;
        /// <summary>
        /// Stays null until a file format is recognised; GetFirmwareInfo throws if it is still
        /// null.
        /// </summary>
        private string _fullName;//may be "B-400 4.09C PBI, Beta4 (Model=2534,sn=ELGK123456)" or "Multilingual 12.1.2 (Model_2679)"
        private string _name;
        private string _version;
        private string _subName;
        private enumPlatformID _platformID = enumPlatformID.UNKNOWN;
        private enumPrinterLanguage _printerLanguage = enumPrinterLanguage.UNKNOWN;

        //the filename is expected to be the full path to the firmware file to parse
        public FirmwareInfo(string filename)
        {
            _filename = filename;
            // Parsing runs in the constructor, so a missing or unrecognised file makes
            // construction throw.
            GetFirmwareInfo(filename);
        }


        public enumPrinterLanguage PrinterLanguage
        {
            get { return _printerLanguage; }
        }

        ///<summary>
        ///FirmwareInfo.GetInfo is a public method that attempts to parse the old version of the FW file.
        ///</summary> 
        ///<param name="filename">the full path to the firmware file to parse</param>
        public static FirmwareInfo GetInfo(string filename)
        {
            return new FirmwareInfo(filename);
        }

        /// <summary>
        /// This will return the appropriate firmware printer language based on the friendly name
        /// </summary>
        /// <param name="language">The printer language or the friendly name to decode</param>
        /// <returns></returns>
        public static enumPrinterLanguage LanguageType(string language)
        {
            // Matching is case-sensitive and exact; "MULTILANGUAGE" text maps to UNKNOWN.
            switch (language)
            {
                case "Fingerprint" :
                case "FP" :
                    return enumPrinterLanguage.FP;

                case "IPL":
                    return enumPrinterLanguage.IPL;

                case "DaldeBex":
                    return enumPrinterLanguage.DaldeBex;

                case "ESCP":
                case "ESC/P":
                case "Esc/P":
                    return enumPrinterLanguage.ESCP;

                default:
                    return enumPrinterLanguage.UNKNOWN;
            }
        }


        ///<summary>
        ///FullNameRaw: returns the raw string that has the full name of the firmware version
        ///</summary> 
        public string FullNameRaw
        {
            get { return _fullName; }
        }
        ///<summary>
        ///Name: returns the the Name of the firmware version like "Multilingual"
        ///</summary> 
        public string Name
        {
            get { return _name; }
        }
        ///<summary>
        ///Version: returns the the Version of the firmware version like "1.2.3"
        ///</summary> 
        public string Version
        {
            get { return _version; }
        }
        ///<summary>
        ///FullName: rebuilds and returns this SubName of the firmware version like "Multilingual 1.2.3 (Project PBI)"
        ///</summary> 
        public string FullName
        {
            get
            {
                string ret = null;
                // _subName is set only on a successful parse, and the constructor throws
                // otherwise, so it is not null here.
                if (_subName.Length > 0)
                    ret = "" + _name + " " + _version + _subName;
                else
                    ret = "" + _name + " " + _version;
                return ret;
            }

        }

        ///<summary>
        ///SubName: returns the SubName of the firmware version string, example: "Multilingual 1.2.3 (Project PBI)" returns "(Project PBI)"
        ///</summary> 
        public string SubName
        {
            get { return _subName; }
        }
        ///<summary>
        ///PlatformID: returns the Enum platform ID, example: "UNKNOWN"
        ///</summary> 
        public enumPlatformID PlatformID
        {
            get { return _platformID; }
        }

        #region private methods

        private void GetFirmwareInfo(string filename)
        {
            if (!File.Exists(filename))
                throw new System.IO.FileNotFoundException("Firmware file not found.", filename);
            try
            {
                // The case-sensitive check means ".UFZ" skips the zip path and is parsed as
                // binary.
                if ((filename.EndsWith(@".ufz")))
                {
                    using (Ionic.Zip.ZipFile z = Ionic.Zip.ZipFile.Read(filename))
                    foreach (Ionic.Zip.ZipEntry ze in z)
                    {
                        // The name must equal VER_INFO.TXT exactly, so an entry inside a folder
                        // does not match.
                        if (ze.FileName.ToUpper().Equals("VER_INFO.TXT"))
                        {
                            // Each match extracts into a new random temp folder so that
                            // extractions never collide.
                            string p = System.IO.Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                            string text;
                            try
                            {
                                ze.Extract(p);
                                using (StreamReader sr = new StreamReader(p + "\\" + ze.FileName))
                                    text = sr.ReadToEnd();
                            }
                            finally
                            {
                                System.IO.Directory.Delete(p, true);
                            }
                            // Only a two-part version is captured; "DaldeBex 2.2.29b" gives version
                            // "2.2" and subname ".29b".
                            Match m = Regex.Match(text, @"DaldeBex\s+(?<version>\d+\.\d+)(?<subname>[^\r\n]*)");
                            if (m.Success)
                            {
                                _version = m.Groups["version"].Value;
                                _subName = m.Groups["subname"].Value;
                                _name = @"DaldeBex";
                                _printerLanguage = enumPrinterLanguage.DaldeBex;
                                _platformID = enumPlatformID.GALLAREX;
                                // Returning here skips the binary parse; if no DaldeBex line matches,
                                // the same file is then read as binary.
                                return;
                            }
                        }
                    }
                }
                using (System.IO.FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    /* it starts with \t@(#)KERN followed by a couple of 0's and then you might see the starting kernel address

                     * looking for that following structure (compressed)

                     * what1[] should be {9,@,(,#)
                     * what2[] should be "KERN"
                     * whLength short (+26)
                     * aLength short (+28) 16 bit version of where
                     * size int       (+44) 32 bit version of where, it will be the length of entire firmware
                     * self int       (+24) 32 bit version of where, it will the actual start of the firmware
                     * name int       (+16) 32 bit version of where, this is a NULL terminated string beyond this we can see the version and subname (if available)

                     * it can include other chars like "namck48 SN#95321"
                     */
                    BinaryReader b = new BinaryReader(stream);
                    // Only the first 1000 bytes are searched for the kernel and bootHdr
                    // signatures.
                    byte[] rawdata = b.ReadBytes(1000);
                    // Search starts at "@" because the offset is taken as the start of the What
                    // struct, so what1 is read from "@(#)" onward.
                    int firstkern = LocateStr("@(#)KERN", rawdata);
                    if (firstkern > -1)
                    {
                        // Null is returned only if the buffer is shorter than the struct, and
                        // unboxing it to What would throw.
                        What what = (What)What.RawDeserialize(rawdata, firstkern, typeof(What)); //get the location data structure
                        //read platform type
                        switch (System.Text.Encoding.ASCII.GetString(rawdata, firstkern + 44, 4))
                        {
                            case "AX__":
                                _platformID = enumPlatformID.FENSANOR;
                                break;
                            case "D24_":
                                _platformID = enumPlatformID.D24;
                                break;
                            default:
                                _platformID = enumPlatformID.UNKNOWN;
                                break;
                        }

                        //memory address of name string is name bytes away from myself, myself is the base of the firmware just like zero index
                        long strStart = what.name - what.self;
                        b.BaseStream.Position = strStart;
                        // The name is assumed to fit within 100 bytes.
                        rawdata = b.ReadBytes(100);
                        // If no NUL is found eos is -1 and GetString throws.
                        int eos = LocateStr("\0", rawdata);
                        _fullName = System.Text.Encoding.ASCII.GetString(rawdata, 0, eos);
                    }
                    if (_fullName == null)
                    {
                        // If the KERN path ran, rawdata now holds only the 100 name bytes, but
                        // this is reached only when _fullName was left null.
                        int bootHdrDigits = LocateStr("bootHdr", rawdata);
                        // The header has two uints before the signature, so the match must be at
                        // least 8 bytes in.
                        if (bootHdrDigits >= 8) // possibility for the header to be 8 (or more) chars
                        {
                            bootHdrDigits -= 8; // 8 is th min value the header can be
                            NetOsHeader naHeader = (NetOsHeader)NetOsHeader.RawDeserialize(rawdata, bootHdrDigits, typeof(NetOsHeader));

                            //char[8] presents an array of eight one-byte chars in CLR, the trailing zeros are cut off
                            string signature = new string(naHeader.signature).TrimEnd(new char[] { '\0' });
                            // Only table version 0 is parsed; other versions fall through to the
                            // ESC/P check.
                            if (signature.StartsWith("bootHdr") && naHeader.version == 0)
                            {
                                // KernalExtras starts right after the 16-byte NetOsHeader.
                                KernalExtras extraInfo = (KernalExtras)NetOsHeader.RawDeserialize(rawdata,
                                    bootHdrDigits + System.Runtime.InteropServices.Marshal.SizeOf(naHeader), typeof(KernalExtras));

                                string platform = new string(extraInfo.platform).TrimEnd(new char[] { '\0' });
                                switch (platform)
                                {
                                    case "PD__":
                                        _platformID = enumPlatformID.DELTA;
                                        break;
                                    case "PB50":
                                        _platformID = enumPlatformID.CARNIVAL;
                                        break;
                                    case "LANR":
                                        _platformID = enumPlatformID.LIDOANDRHODES;
                                        break;
                                    default:
                                        _platformID = enumPlatformID.UNKNOWN;
                                        break;
                                }
                                //now we have all info to build firmware version
                                _fullName =
                                    new string(extraInfo.interpreter).TrimEnd(new char[] { '\0', ' ' }); // example "Multilingual Version 1.7.6"
                            }
                        }
                    }
                    if (_fullName == null)
                    {
                        //note: expect version 10.1 sounds like this: "\x1B{SUP:U:EL,EL4,EL3,EL2,ES4,ES3,94,101}" 94 = esclevel*10 1 = version
                        Match m = Regex.Match(System.Text.Encoding.ASCII.GetString(rawdata), @"\x1B{SUP:U:\w+,\w+,\w+,\w+,\w+,\w+,\d+,(?<versionDigit>\d+)(?<versionDecimal>\d\d)}");
                        if (m.Success)
                        {
                            char[] trimnoes = { '0' };
                            // Leading zeros are trimmed from the digit part, so "10" stays "10".
                            _fullName = "ESC/P " + m.Groups["versionDigit"].Value.TrimStart(trimnoes) + "." + m.Groups["versionDecimal"].Value;
                            _platformID = enumPlatformID.PB42;
                        }
                    }

                    // Each check above runs only while _fullName is still null, so the first
                    // format that matches wins.
                    if (_fullName == null)
                        throw new System.ApplicationException("Firmware file not recognized.");

                    //the long full firmware string looks in different ways
                    //we are only intersted in the name, version, and subname and we might ignore the rest
                    Match m1 = System.Text.RegularExpressions.Regex.Match(_fullName, _nameFilterExpr);//extract name, version, convert subversion
                    if (m1.Success)
                    {
                        _name = m1.Groups["name"].Value;
                        _version = m1.Groups["ver"].Value;
                        _subName = m1.Groups["subname"].Value.Trim();

                        // LIDOANDRHODES or any name containing MULT is multilanguage, whatever the
                        // version.
                        if (_platformID == enumPlatformID.LIDOANDRHODES || _name.ToUpper().Contains("MULT"))
                        {
                            _printerLanguage = enumPrinterLanguage.MULTILANGUAGE;
                        }
                        //Carnival
                        else if (_platformID == enumPlatformID.CARNIVAL)
                        {
                            //everything after 11.5.x supports Multilanguage
                            System.Version vcompare = new Version("11.5.0");
                            // Version needs two to four numeric parts; "11.5.0f" or "1.7.6b" would
                            // throw FormatException.
                            Version vfirmware = new Version(_version);
                            if (vfirmware >= vcompare)
                            {
                                _printerLanguage = enumPrinterLanguage.MULTILANGUAGE;
                            }
                        }
                        //Fensanor
                        else if (_platformID == enumPlatformID.FENSANOR)
                        {
                            // An FENSANOR name that is neither FP nor IPL, or one below the
                            // threshold version, stays UNKNOWN.
                            if ((_name.ToUpper().Contains("FP") || _name.ToUpper().Contains("FINGERPRINT")))
                            {
                                System.Version vcompare = new Version("8.77.0");
                                Version vfirmware = new Version(_version);
                                if (vfirmware >= vcompare)
                                {
                                    _printerLanguage = enumPrinterLanguage.MULTILANGUAGE;
                                }
                            }
                            if ((_name.ToUpper().Contains("IPL")))
                            {
                                System.Version vcompare = new Version("2.77.0");
                                Version vfirmware = new Version(_version);
                                if (vfirmware >= vcompare)
                                {
                                    _printerLanguage = enumPrinterLanguage.MULTILANGUAGE;
                                }
                            }

                        }
                        else if (_name.ToUpper().Contains("ESC"))
                        {
                            _printerLanguage = enumPrinterLanguage.ESCP;
                        }
                        else if (_name.ToUpper().Contains("IPL"))
                        {
                            _printerLanguage = enumPrinterLanguage.IPL;
                        }
                        else if (_name.ToUpper().Contains("DALDEBEX"))
                        {
                            _printerLanguage = enumPrinterLanguage.DaldeBex;
                        }
                        else if (_name.ToUpper().Contains("FP") || _name.ToUpper().Contains("FINGERPRINT"))
                        {
                            _printerLanguage = enumPrinterLanguage.FP;
                        }
                    }
                    else
                        throw new System.ApplicationException("No matching firmware name found.");
                    // This is not reached on the throw paths, but the using block still disposes
                    // the stream.
                    stream.Close();
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// returns the index of the first location of the srting in the raw data, -1 if it isn't there.
        /// </summary>
        /// <param name="text">The string to locate</param>
        /// <param name="data">the raw binary to locate the string in</param>
        /// <returns></returns>
        private static int LocateStr(string text, byte[] data)
        {
            // Bytes outside ASCII become '?', but indexes still match byte offsets one for one.
            string temp_str = System.Text.Encoding.ASCII.GetString(data);

            return temp_str.IndexOf(text);
        }
        #endregion
    }



}
