// Stand-in for the SZCAPKIA ActiveX signing control, which signs with the certificate on a USB key
// through a CSP. Here the inserted USB key is a PKCS#12 file with an empty password, named by the
// environment variable SZCA_USBKEY (stubs/usbkey.pfx is one); there is one key, so the CSP and the
// certificate filter choose nothing.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace AxSZCAPKIALib
{
    public class AxSZCAPKIA : Control, ISupportInitialize
    {
        private X509Certificate2 certificate;

        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public void AxInit()
        {
            certificate = null;
        }

        public void AxSetCSP(string csp) { }

        public void AxSetCertFilterStr(string filter) { }

        /// <summary>Loads the key's certificate and private key: 1 when loaded, 0 when there is no key.</summary>
        public int AxSetKeyStoreP1()
        {
            string path = Environment.GetEnvironmentVariable("SZCA_USBKEY");
            try
            {
                X509Certificate2 key = new X509Certificate2(path, "");
                if (!key.HasPrivateKey)
                {
                    return 0;
                }
                certificate = key;
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>Base64 RSA PKCS#1 v1.5 SHA-256 signature of data's UTF-8 bytes; "" with no key store.</summary>
        public string AxSignP1(string data)
        {
            if (certificate == null)
            {
                return "";
            }
            byte[] sign = certificate.GetRSAPrivateKey().SignData(Encoding.UTF8.GetBytes(data), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return Convert.ToBase64String(sign);
        }

        /// <summary>The loaded certificate, base64 DER; "" with no key store.</summary>
        public string AxGetCertDataP1()
        {
            return certificate == null ? "" : Convert.ToBase64String(certificate.RawData);
        }
    }
}
