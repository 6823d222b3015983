/*
 * Builds an HttpWebRequest from an HttpRequestInfo, sends it, and returns the protocol version,
 * status, headers, body and elapsed time as an HttpResponseInfo. For GET, HEAD or an empty method,
 * the parameters go into the query string; for other methods they go into a UTF-8 body. Header
 * lines, credentials, a client certificate looked up in a store, and optional saving of server
 * certificates are also applied, the last one driven by static fields of HttpRequestInfo. Error
 * statuses that come with a response are returned like any other response. TripleDES_Encrypt and
 * TripleDES_Decrypt are an inverse pair that use a fixed key and IV and exchange base64 text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Sunny.Lib;

namespace Sunny.HttpRequestClientManager
{
    /// <summary>
    /// Sends an HttpRequestInfo and reads its response; also encrypts the passwords kept in the
    /// configuration file.
    /// </summary>
    public class HttpWebRequestHelper
    {
        /// <summary>
        /// ASCII gives one byte per character, so for TripleDES the key text must be 16 or 24
        /// characters long and the IV text 8.
        /// </summary>
        private static readonly byte[] TripleDESKey = Encoding.ASCII.GetBytes("HttpRequestClientManager");
        private static readonly byte[] TripleDESIv = Encoding.ASCII.GetBytes("Password");

        private readonly HttpRequestInfo _request;

        public HttpWebRequestHelper(HttpRequestInfo request)
        {
            _request = request;
        }

        /// <summary>
        /// Sends the request. A status that the server answers with is a response; only a failure
        /// with no response throws.
        /// </summary>
        public HttpResponseInfo HttpSendMessage()
        {
            // Example: " post " becomes "POST". A null method becomes empty, which leaves
            // HttpWebRequest's default of GET.
            string method = (_request.RequestMethod ?? string.Empty).Trim().ToUpper();
            string parameters = _request.RequestParameters ?? string.Empty;
            bool parametersInQuery = method == string.Empty || method == "GET" || method == "HEAD";
            string url = (_request.RequestUrl ?? string.Empty).Trim();
            if (parametersInQuery && parameters != string.Empty)
            {
                url += (url.Contains("?") ? "&" : "?") + parameters;
            }

            // Create throws for an empty or relative URL, and the cast needs an http or https
            // scheme.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            if (method != string.Empty)
                request.Method = method;
            if (!string.IsNullOrEmpty(_request.RequestContentType))
                request.ContentType = _request.RequestContentType;
            // Only the first colon splits a line, so "Host: h:8080" keeps "h:8080". Lines with no
            // colon, or that start with one, are skipped.
            foreach (string line in (_request.RequestHeaders ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    SetHeader(request, line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
            }

            CredentialInfo credential = _request.CredentialInfo;
            if (credential != null && !string.IsNullOrEmpty(credential.UserName))
            {
                request.Credentials = new NetworkCredential(credential.UserName, credential.Password, credential.Domain);
            }

            ClientCertInfo cert = _request.ClientCertInfo;
            if (cert != null && !string.IsNullOrEmpty(cert.FindValue))
            {
                // The enum names are parsed ignoring case, so "my" gives StoreName.My. A missing
                // or unknown name throws before anything is sent.
                request.ClientCertificates.AddRange(CertificateHelper.GetCertificate2CollectionFromCertStore(cert.FindValue.Trim(),
                    (X509FindType)Enum.Parse(typeof(X509FindType), cert.FindType, true),
                    (StoreName)Enum.Parse(typeof(StoreName), cert.StoreName, true),
                    (StoreLocation)Enum.Parse(typeof(StoreLocation), cert.StoreLocation, true)));
            }

            if (HttpRequestInfo.IsSaveRemoteServerCerts)
            {
                // This replaces the default validation for this request only, and it uses the
                // request's host to name the saved file.
                request.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => SaveServerCertificate(request.RequestUri.Host, certificate, errors);
            }

            Stopwatch watch = Stopwatch.StartNew();
            // A body is written for every method that does not use the query string, except TRACE
            // or CONNECT with no parameters. So a POST with no parameters still sends
            // ContentLength 0. The timer starts first, so writing the body counts toward the total
            // time.
            if (!parametersInQuery && (parameters != string.Empty || (method != "TRACE" && method != "CONNECT")))
            {
                byte[] body = Encoding.UTF8.GetBytes(parameters);
                // ContentLength has to be set before GetRequestStream, because HttpWebRequest
                // throws if it is changed after the stream is taken.
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }

            HttpWebResponse response;
            try
            {
                // GetResponse throws a WebException for 4xx and 5xx statuses, so those statuses
                // are taken from the exception below.
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // Failures with no response, such as a name lookup failure, a timeout or a
                // rejected certificate, still propagate to the caller.
                response = (HttpWebResponse)ex.Response;
            }

            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // The timer stops only after the whole body has been read. StreamReader decodes it
                // as UTF-8, detecting a byte-order mark, whatever charset the headers name.
                string responseString = reader.ReadToEnd();
                watch.Stop();
                return new HttpResponseInfo
                {
                    HttpVersion = response.ProtocolVersion.ToString(),
                    Status = string.Format("{0} {1}", (int)response.StatusCode, response.StatusDescription),
                    ResponseHeaders = response.Headers.ToString(),
                    ResponseString = responseString,
                    TotalExecutionTime = watch.Elapsed.TotalMilliseconds
                };
            }
        }

        /// <summary>
        /// The headers that HttpWebRequest keeps as properties are set through them.
        /// </summary>
        private static void SetHeader(HttpWebRequest request, string name, string value)
        {
            // These headers are restricted: setting them through the Headers collection throws
            // ArgumentException, so they go through the matching properties. Header names are
            // matched ignoring case.
            switch (name.ToLower())
            {
                case "accept":
                    request.Accept = value;
                    break;
                case "user-agent":
                    request.UserAgent = value;
                    break;
                case "referer":
                    request.Referer = value;
                    break;
                case "content-type":
                    request.ContentType = value;
                    break;
                case "host":
                    request.Host = value;
                    break;
                case "expect":
                    request.Expect = value;
                    break;
                case "if-modified-since":
                    // DateTime.Parse uses the current culture, and text it cannot parse throws
                    // FormatException out of HttpSendMessage.
                    request.IfModifiedSince = DateTime.Parse(value);
                    break;
                case "date":
                    request.Date = DateTime.Parse(value);
                    break;
                case "connection":
                    // The Connection property throws for "close" and "keep-alive", so "close"
                    // turns off KeepAlive, "keep-alive" keeps the default, and only other values
                    // reach the property.
                    if (value.Equals("close", StringComparison.OrdinalIgnoreCase))
                        request.KeepAlive = false;
                    else if (!value.Equals("keep-alive", StringComparison.OrdinalIgnoreCase))
                        request.Connection = value;
                    break;
                // Content-Length is dropped here because HttpSendMessage sets it from the body it
                // writes.
                case "content-length":
                    break;
                default:
                    // A restricted header missing from the cases above, such as Range, throws
                    // ArgumentException at this point.
                    request.Headers[name] = value;
                    break;
            }
        }

        /// <summary>
        /// Saves the server certificate as host.cer and leaves the validation as it is.
        /// </summary>
        private static bool SaveServerCertificate(string host, X509Certificate certificate, SslPolicyErrors errors)
        {
            // Each handshake overwrites the host's file. An empty SaveRemoteServerCertPath writes
            // it to the current directory.
            string fileName = Path.Combine(HttpRequestInfo.SaveRemoteServerCertPath, host + ".cer");
            File.WriteAllBytes(fileName, certificate.Export(X509ContentType.Cert));
            // Any policy error returns false, so the request fails with a WebException that has no
            // response.
            return errors == SslPolicyErrors.None;
        }

        public static string TripleDES_Encrypt(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            // Decrypt reverses this only for base64 text that this method produced; other input
            // throws FormatException or CryptographicException.
            return Convert.ToBase64String(Transform(data, true));
        }

        public static string TripleDES_Decrypt(string text)
        {
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(text), false));
        }

        private static byte[] Transform(byte[] data, bool encrypt)
        {
            // TripleDES.Create defaults to CBC mode with PKCS7 padding. So an empty string still
            // encrypts to one 8-byte block, which is 12 base64 characters.
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform transform = encrypt ? des.CreateEncryptor(TripleDESKey, TripleDESIv) : des.CreateDecryptor(TripleDESKey, TripleDESIv))
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
