/*
 * Stand-in for the author's library Sunny.Lib (not served by any registry): the folder, setting,
 * encoding, request-string and certificate-store helpers that the program calls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Sunny.Lib
{
    public static class EnvironmentHelper
    {
        /// <summary>
        /// The folder of the running program.
        /// </summary>
        public static string CurrentExecuteDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static string ExpandEnvironmentVariables(string path)
        {
            return Environment.ExpandEnvironmentVariables(path);
        }
    }

    public static class ConfigurationHelper
    {
        public static string GetAppSettingsConfigrationByName(string name)
        {
            return ConfigurationManager.AppSettings[name];
        }
    }

    public static class ConvertHelper
    {
        /// <summary>
        /// The encoding of a charset name, or null for an empty or unknown name.
        /// </summary>
        public static Encoding GetEncodingByName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            try
            {
                return Encoding.GetEncoding(name);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }

    public static class HttpHelper
    {
        /// <summary>
        /// Joins the pairs as "k1=v1&amp;k2=v2" in the dictionary's order, with URL-encoded values.
        /// </summary>
        public static string ConcatenatedParameters2RequestString(Dictionary<string, string> parameters)
        {
            return string.Join("&", parameters.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
        }
    }

    public static class CertificateHelper
    {
        public static X509Certificate2Collection GetCertificate2CollectionFromCertStore(string findValue, X509FindType findType, StoreName storeName, StoreLocation storeLocation)
        {
            X509Store store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Find(findType, findValue, false);
            }
            finally
            {
                store.Close();
            }
        }
    }
}
