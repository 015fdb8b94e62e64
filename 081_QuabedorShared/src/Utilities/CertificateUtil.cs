using System;
using System.Windows.Forms;
using CAPICOM;
using System.IO;
using System.Runtime.InteropServices;

namespace Quabedor.Shared.Utilities
{
    /// <summary>
    /// Wrapper class over the Crypto objects created in the
    /// CAPICOM Activex.
    /// </summary>
    public class CertificateUtil
    {
        static System.Diagnostics.BooleanSwitch certDebugSwitch = 
            new System.Diagnostics.BooleanSwitch("certDebug", "Turns debugging of certificates on or off");

        /// <summary>
        /// Converts a pfx|pkcs12 to a cer|DER cert.
        /// </summary>
        /// <param name="orignalFileName">The filename used as the pfx|pkcs12.</param>
        /// <param name="password">The password which allows reading of the pfx file.</param>
        /// <param name="newFileName">The name of the file to write to.</param>
        public static void ConvertToCer(String orignalFileName, String password, String newFileName)
        {
            ICertificate2 cert=null;
            FileStream fs = null;

            try
            {
                cert = LoadCertificate(orignalFileName, password);
            }
            catch (Exception)
            {
                throw;
            }

            //Need to create the file first, then delete since save 
            //will not overwrite
            fs = System.IO.File.Create(newFileName);
            fs.Close();
            File.Delete(newFileName);

            try
            {
                // Only the end-entity certificate is written as DER. The private key and chain are
                // left out.
                cert.Save(newFileName, password,
                            CAPICOM_CERTIFICATE_SAVE_AS_TYPE.CAPICOM_CERTIFICATE_SAVE_AS_CER,
                            CAPICOM_CERTIFICATE_INCLUDE_OPTION.CAPICOM_CERTIFICATE_INCLUDE_END_ENTITY_ONLY);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Converts a pfx|pkcs12 to a cer|DER cert.  Used when there is no password
        /// </summary>
        /// <param name="orignalFileName">The filename used as the pfx|pkcs12.</param>
        /// <param name="newFileName">The name of the file to write to.</param>
        public static void ConvertToCer(String orignalFileName, String newFileName)
        {
            ConvertToCer(orignalFileName, "", newFileName);
        }

        /// <summary>
        /// Loads and checks to see if the supplied password works.
        /// </summary>
        /// <param name="certificateFileName">The file to test for a password</param>
        /// <param name="password">A potential password to test</param>
        public static bool IsValidPassword(String certificateFileName, String password)
        {
            try
            {
                LoadCertificate(certificateFileName, password);
            }
            catch (CertPasswordException)
            {
                return false;
            }
            catch (Exception)
            {
                throw;
            }

            return true;
        }

        /// <summary>
        /// Determines if the certificate needs a password.
        /// </summary>
        /// <param name="certificateFileName">The file to test</param>
        /// <returns></returns>
        public static bool RequiresPassword(String certificateFileName)
        {
            ICertificate2 cert = null;
            
            try
            {
                //try to load without a password
                cert = LoadCertificate(certificateFileName, "");

                //this will fail is the hmac key is not valid, eg it requires a password
                cert.GetInfo(CAPICOM_CERT_INFO_TYPE.CAPICOM_CERT_INFO_ISSUER_SIMPLE_NAME);
            }
            catch (CertPasswordException)
            {
                return true;
            }
            catch (Exception)
            {
                throw;
            }

            return false;
        }

        /// <summary>
        /// Determines if the file is a certificate.
        /// 
        /// </summary>
        /// <param name="certificateFileName">The file to check</param>
        public static bool IsCertificate(String certificateFileName)
        {
            return CertificateUtil.IsCertificate(certificateFileName, "");
        }


        /// <summary>
        /// Determines if the file is a certificate.
        /// 
        /// Throws    CertReadException -  if the supplied file isn't a certificate
        ///           FileNotFoundExeception - if the file isn't there
        /// </summary>
        /// <param name="certificateFileName">The file to check</param>
        /// <param name="password">A password for the certificate file</param>
        public static bool IsCertificate(String certificateFileName, String password)
        {
            try
            {
                LoadCertificate(certificateFileName, password);
            }
            catch (CertPasswordException)
            {
                return true;
            }
            catch (CertReadException)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// A helper method to get the Certificate's subject name.
        /// </summary>
        /// <returns>string - the subject name, or if it's in error => an error string</returns>
        public static string GetSubjectName(string certificateFileName, string password)
        {
            ICertificate2 cert =null;
            
            try
            {
                cert = LoadCertificate(certificateFileName, password);
            }
            catch (Exception)
            {
                throw;
            }

            return cert.GetInfo(CAPICOM_CERT_INFO_TYPE.CAPICOM_CERT_INFO_SUBJECT_SIMPLE_NAME);                      
        }

        public static string GetSubjectName(string certificateFileName)
        {
            return CertificateUtil.GetSubjectName(certificateFileName, "");
        }

        /// <summary>
        /// Loads the certificate from the currently set filename with the given password.
        /// </summary>
        /// <param name="fileName">The name of the file to load</param>
        /// <param name="password">The password to use.</param>
        /// <returns></returns>
        private static ICertificate2 LoadCertificate(String fileName, String password)
        {
            // Each call opens a new in-memory store, so loads never touch the system certificate
            // stores.
            StoreClass store = new StoreClass();
            ICertificate2 cert =null;

            //first see if the file exists.
            if (!System.IO.File.Exists(fileName))
            {
                //The filename doesn't exist, throw an exception
                throw new System.IO.FileNotFoundException(fileName + AppCfg.Globals.GetString("CertificateUtil_LoadCertificate_FileNotFoundExceptionString"),fileName);
            }

            try
            {
                store.Open(CAPICOM_STORE_LOCATION.CAPICOM_MEMORY_STORE,
                                            "first",
                                            CAPICOM_STORE_OPEN_MODE.CAPICOM_STORE_OPEN_READ_WRITE);
                store.Load(fileName, 
                                        password==null? "":password,
                                        CAPICOM_KEY_STORAGE_FLAG.CAPICOM_KEY_STORAGE_DEFAULT);
            }
            catch (COMException com)
            {
                // Two COM error codes are turned into typed exceptions that callers catch to tell
                // a password failure from a file that is not a certificate. Other COM errors are
                // rethrown unchanged.
                switch (com.ErrorCode)
                {
                    case unchecked((int)0x80070056):
                        throw new CertPasswordException(AppCfg.Globals.GetString("CertificateUtil_LoadCertificate_CertPasswordException"), com);
                    case unchecked((int)0x80092009):
                        throw new CertReadException(AppCfg.Globals.GetString("CertificateUtil_LoadCertificate_CertReadException"), com);
                    default:
                        throw;
                }
            }
            catch (Exception)
            {
                throw;
            }

            try
            {
                // CAPICOM collections are 1-based, so this takes the first certificate in the
                // file. It throws if the file held none.
                cert = (ICertificate2)store.Certificates[1];
            }
            catch (Exception)
            {
                throw;
            }
            return cert;
        }


        /// <summary>
        /// Displays a UI for viewing the cert info.
        /// </summary>
        /// <param name="fileName">The cert to use</param>
        /// <param name="password">The cert's password</param>
        public static void ShowCert(String fileName, String password)
        {
            ICertificate2 cert = null;
            try
            {
                cert = LoadCertificate(fileName, password);
                cert.Display();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

}
