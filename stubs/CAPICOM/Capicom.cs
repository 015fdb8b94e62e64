// Stand-in for the CAPICOM certificate ActiveX (namespace CAPICOM: StoreClass, ICertificate2 and
// the CAPICOM_* enumerations), written from this project's callers (the two
// CertificateUtil classes, 028 and 081); not the vendor's code.
//
// Built on X509Certificate2. StoreClass.Load reads a PKCS#12 (.pfx/.p12) file with its password,
// a DER certificate, or PEM text (every "BEGIN CERTIFICATE" block). Its failures come as the
// COMException codes the callers test: 0x80070056 for a wrong or missing password,
// 0x80092009 for a file that holds no certificate. Mono reads only PKCS#12 files with the older
// ciphers; others are read through the `openssl pkcs12` command when it is installed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CAPICOM
{
    public enum CAPICOM_STORE_LOCATION
    {
        CAPICOM_MEMORY_STORE = 0
    }

    public enum CAPICOM_STORE_OPEN_MODE
    {
        CAPICOM_STORE_OPEN_READ_WRITE = 1
    }

    public enum CAPICOM_KEY_STORAGE_FLAG
    {
        CAPICOM_KEY_STORAGE_DEFAULT = 0
    }

    public enum CAPICOM_CERT_INFO_TYPE
    {
        CAPICOM_CERT_INFO_SUBJECT_SIMPLE_NAME = 0,
        CAPICOM_CERT_INFO_ISSUER_SIMPLE_NAME = 1
    }

    public enum CAPICOM_CERTIFICATE_SAVE_AS_TYPE
    {
        CAPICOM_CERTIFICATE_SAVE_AS_CER = 1
    }

    public enum CAPICOM_CERTIFICATE_INCLUDE_OPTION
    {
        CAPICOM_CERTIFICATE_INCLUDE_END_ENTITY_ONLY = 2
    }

    public interface ICertificate2
    {
        /// <summary>The subject's or issuer's simple name (the common name, or the best there is).</summary>
        string GetInfo(CAPICOM_CERT_INFO_TYPE infoType);

        /// <summary>Writes the certificate alone as DER; the password is not used for that.</summary>
        void Save(string fileName, string password, CAPICOM_CERTIFICATE_SAVE_AS_TYPE saveAs,
            CAPICOM_CERTIFICATE_INCLUDE_OPTION includeOption);

        /// <summary>Shows the certificate's details in a window.</summary>
        void Display();
    }

    internal class CertificateClass : ICertificate2
    {
        readonly X509Certificate2 _certificate;

        internal CertificateClass(X509Certificate2 certificate)
        {
            _certificate = certificate;
        }

        public string GetInfo(CAPICOM_CERT_INFO_TYPE infoType)
        {
            bool issuer = infoType == CAPICOM_CERT_INFO_TYPE.CAPICOM_CERT_INFO_ISSUER_SIMPLE_NAME;
            return _certificate.GetNameInfo(X509NameType.SimpleName, issuer);
        }

        public void Save(string fileName, string password, CAPICOM_CERTIFICATE_SAVE_AS_TYPE saveAs,
            CAPICOM_CERTIFICATE_INCLUDE_OPTION includeOption)
        {
            File.WriteAllBytes(fileName, _certificate.RawData);
        }

        public void Display()
        {
            MessageBox.Show(_certificate.ToString(true), "Certificate",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>The certificates of a store; numbered from 1.</summary>
    public class Certificates
    {
        readonly List<ICertificate2> _items = new List<ICertificate2>();

        public object this[int index]
        {
            get
            {
                if (index < 1 || index > _items.Count)
                    throw new ArgumentOutOfRangeException("index", "The store has " + _items.Count + " certificate(s).");
                return _items[index - 1];
            }
        }

        internal void Add(X509Certificate2 certificate)
        {
            _items.Add(new CertificateClass(certificate));
        }
    }

    /// <summary>A certificate store; only the memory store is there.</summary>
    public class StoreClass
    {
        const int PasswordError = unchecked((int)0x80070056);
        const int NotACertificate = unchecked((int)0x80092009);

        Certificates _certificates = new Certificates();

        public Certificates Certificates
        {
            get { return _certificates; }
        }

        public void Open(CAPICOM_STORE_LOCATION location, string name, CAPICOM_STORE_OPEN_MODE mode)
        {
            _certificates = new Certificates();
        }

        /// <summary>
        /// Adds the file's certificates; from a PKCS#12 file, the ones with a private key come first.
        /// </summary>
        public void Load(string fileName, string password, CAPICOM_KEY_STORAGE_FLAG keyStorage)
        {
            byte[] data = File.ReadAllBytes(fileName);
            List<byte[]> pem = PemCertificates(data);
            if (pem.Count > 0)
            {
                foreach (byte[] der in pem)
                    _certificates.Add(ReadDer(der));
                return;
            }
            X509ContentType type;
            try
            {
                type = X509Certificate2.GetCertContentType(data);
            }
            catch (CryptographicException e)
            {
                throw new COMException("The file holds no certificate: " + e.Message, NotACertificate);
            }
            if (type != X509ContentType.Pfx)
            {
                _certificates.Add(ReadDer(data));
                return;
            }
            X509Certificate2Collection found = ReadPfx(data, password);
            foreach (X509Certificate2 c in found)
                if (c.HasPrivateKey)
                    _certificates.Add(c);
            foreach (X509Certificate2 c in found)
                if (!c.HasPrivateKey)
                    _certificates.Add(c);
        }

        static X509Certificate2 ReadDer(byte[] der)
        {
            try
            {
                return new X509Certificate2(der);
            }
            catch (CryptographicException e)
            {
                throw new COMException("The file holds no certificate: " + e.Message, NotACertificate);
            }
        }

        /// <summary>An empty password also tries a file made with no password at all.</summary>
        static X509Certificate2Collection ReadPfx(byte[] data, string password)
        {
            string[] tries = string.IsNullOrEmpty(password) ? new string[] { "", null } : new string[] { password };
            CryptographicException last = null;
            foreach (string p in tries)
            {
                try
                {
                    X509Certificate2Collection found = new X509Certificate2Collection();
                    found.Import(data, p, X509KeyStorageFlags.Exportable);
                    if (found.Count == 0)
                        throw new COMException("The file holds no certificate.", NotACertificate);
                    return found;
                }
                catch (CryptographicException e)
                {
                    last = e;
                }
            }
            // Mono reads only the older PKCS#12 ciphers; files made with AES (OpenSSL 3's default)
            // are read through the openssl command where there is one.
            X509Certificate2Collection viaOpenSsl = OpenSslPfx(data, password ?? "");
            if (viaOpenSsl != null)
                return viaOpenSsl;
            throw new COMException("The password is missing or wrong: " + last.Message, PasswordError);
        }

        /// <summary>
        /// The certificates `openssl pkcs12` reads from the file (the end-entity ones first);
        /// null when it cannot (wrong password, no openssl).
        /// </summary>
        static X509Certificate2Collection OpenSslPfx(byte[] data, string password)
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, data);
                X509Certificate2Collection found = new X509Certificate2Collection();
                foreach (string which in new string[] { "-clcerts", "-cacerts" })
                {
                    ProcessStartInfo info = new ProcessStartInfo("openssl",
                        "pkcs12 -in \"" + file + "\" -nokeys " + which + " -passin env:QUABEDOR_PFX_PASSWORD");
                    info.UseShellExecute = false;
                    info.RedirectStandardOutput = true;
                    info.RedirectStandardError = true;
                    info.EnvironmentVariables["QUABEDOR_PFX_PASSWORD"] = password;
                    using (Process p = Process.Start(info))
                    {
                        string output = p.StandardOutput.ReadToEnd();
                        p.StandardError.ReadToEnd();
                        p.WaitForExit();
                        if (p.ExitCode != 0)
                            return null;
                        foreach (byte[] der in PemCertificates(Encoding.ASCII.GetBytes(output)))
                            found.Add(new X509Certificate2(der));
                    }
                }
                return found.Count > 0 ? found : null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                File.Delete(file);
            }
        }

        static List<byte[]> PemCertificates(byte[] data)
        {
            List<byte[]> found = new List<byte[]>();
            string text = Encoding.ASCII.GetString(data);
            foreach (Match m in Regex.Matches(text, "-----BEGIN CERTIFICATE-----(.*?)-----END CERTIFICATE-----", RegexOptions.Singleline))
            {
                try
                {
                    found.Add(Convert.FromBase64String(Regex.Replace(m.Groups[1].Value, @"\s", "")));
                }
                catch (FormatException)
                {
                    throw new COMException("The PEM text is damaged.", NotACertificate);
                }
            }
            return found;
        }
    }
}
