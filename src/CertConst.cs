/*
 * Names offered as choices for opening a certificate store, searching it and reading or exporting
 * certificates. The first three arrays come straight from the standard X509 enums, so they follow
 * whatever those enums contain.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Sunny.HttpRequestClientManager
{
    public class CertConst
    {
        public static string[] StoreNames = Enum.GetNames(typeof(StoreName));
        public static string[] StoreLocations = Enum.GetNames(typeof(StoreLocation));
        public static string[] FindTypes = Enum.GetNames(typeof(X509FindType));
        /// <summary>
        /// This list is fixed by hand, not read from the certificate type.
        /// </summary>
        public static string[] CertDisplayProperties = { "Extensizns", "FriendlyName", "IssuerName", "NotAfter", "NotBefore", "HasPrivateKey", "PublicKey", "RawData", "SerialNumber", "SubjectName", "SignatureAlgorithm", "Thumbprint", "Version", "Handle", "Issuer", "Subject" };
        /// <summary>
        /// Only the Cert and Pfx content types are offered.
        /// </summary>
        public static string[] X509ContentTypes = { X509ContentType.Cert.ToString(), X509ContentType.Pfx.ToString() };
    }
}
