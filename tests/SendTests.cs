/*
 * Sends real requests from the request form to loopback servers started inside each test, then
 * reads the outcome from the form's response controls. StartServer runs an HttpListener on a free
 * port with a background loop that echoes the method, path, body and a few headers. Disposing the
 * listener ends that loop, and the URL then points at a closed port. The remaining tests check
 * saved history rows, certificate lookup in the user's store, and saving an HTTPS server's
 * certificate to the configured folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.HttpRequestClientManager.Helper;
using Xunit;

namespace Tests
{
    public class SendTests : FormDriver
    {
        private static int FreePort()
        {
            // Port 0 makes the OS pick a free port. The listener is stopped again so HttpListener
            // can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A loopback server that answers /missing with 404 and anything else with what it got.
        /// </summary>
        private static HttpListener StartServer(out string url, AuthenticationSchemes schemes = AuthenticationSchemes.Anonymous)
        {
            // HttpListener prefixes must end with a slash, and request URLs are built by appending
            // paths to this one.
            url = string.Format("http://127.0.0.1:{0}/", FreePort());
            HttpListener listener = new HttpListener { AuthenticationSchemes = schemes };
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once the listener is closed, and returning then ends the
                    // background task.
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    HttpListenerRequest request = context.Request;
                    string body = new StreamReader(request.InputStream).ReadToEnd();
                    // For example, a GET to /echo?a=1&b=2 with no body yields "GET /echo?a=1&b=2
                    // body= accept=… agent=… referer=… custom=…"; missing headers print as empty.
                    string answer = string.Format("{0} {1} body={2} accept={3} agent={4} referer={5} custom={6}", request.HttpMethod, request.Url.PathAndQuery, body,
                        request.Headers["Accept"], request.Headers["User-Agent"], request.Headers["Referer"], request.Headers["X-Custom"]);
                    // User is set only under Basic authentication when the client sent
                    // credentials. The listener itself answers 401 to requests without them, so
                    // wrong credentials get 403 and only user/pw gets 200.
                    if (context.User != null)
                    {
                        HttpListenerBasicIdentity identity = (HttpListenerBasicIdentity)context.User.Identity;
                        context.Response.StatusCode = identity.Name == "user" && identity.Password == "pw" ? 200 : 403;
                    }
                    else if (request.Url.AbsolutePath == "/missing")
                    {
                        context.Response.StatusCode = 404;
                        answer = "not here";
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            return listener;
        }

        /// <summary>
        /// Only these four fields change. Content type, credentials and other settings keep what
        /// earlier steps set. The result is read right after the click.
        /// </summary>
        private void Send(string url, string method = "GET", string parameters = "", string headers = "")
        {
            Request<RichTextBox>("ctrl_RequestUrl").Text = url;
            Request<ComboBox>("ctrl_RequestMethod").Text = method;
            Request<RichTextBox>("ctrl_RequestParameters").Text = parameters;
            Request<RichTextBox>("ctrl_RequestHeaders").Text = headers;
            Click("btn_Start");
        }

        private string Shown(string name)
        {
            // TextBoxBase covers both the TextBox and RichTextBox response controls.
            return Request<TextBoxBase>(name).Text;
        }

        [Fact]
        public void Send_GetPostNotFoundAndUnreachable()
        {
            string url;
            using (HttpListener server = StartServer(out url))
            {
                // Headers are one per line. For GET the parameters are expected in the query
                // string, as the echoed path shows.
                Send(url + "echo", "GET", "a=1&b=2", "Accept: text/plain\nUser-Agent: hrc-test\nReferer: http://127.0.0.1/from\nX-Custom: 42");
                Assert.Equal("1.1", Shown("ctrl_HttpVersion"));
                Assert.Equal("200 OK", Shown("ctrl_Status"));
                Assert.Equal("GET /echo?a=1&b=2 body= accept=text/plain agent=hrc-test referer=http://127.0.0.1/from custom=42", Shown("ctrl_ResponseString"));
                Assert.Contains("Server: ", Shown("ctrl_ResponseHeaders"));
                // Execution time is expected as a number with exactly two decimals.
                Assert.Matches(@"^\d+\.\d\d$", Shown("ctrl_TotalExecutionTime"));

                // The content type stays set for both POSTs below, including the one with no
                // parameters, which must still answer 200 with an empty body.
                Request<ComboBox>("ctrl_RequestContentType").Text = "application/x-www-form-urlencoded";
                Send(url + "echo", "POST", "a=1&b=2");
                Assert.StartsWith("POST /echo body=a=1&b=2 ", Shown("ctrl_ResponseString"));
                Send(url + "echo", "POST");
                Assert.Equal("200 OK", Shown("ctrl_Status"));
                Assert.StartsWith("POST /echo body= ", Shown("ctrl_ResponseString"));

                Send(url + "missing");
                Assert.Equal("404 Not Found", Shown("ctrl_Status"));
                Assert.Equal("not here", Shown("ctrl_ResponseString"));
            }
            // The server is closed here, so the connection is refused. The status stays empty
            // while the response box shows some error text.
            Send(url);
            Assert.Equal("", Shown("ctrl_Status"));
            Assert.NotEqual("", Shown("ctrl_ResponseString"));
        }

        [Fact]
        public void Credential_BasicAuthenticationAnswers200WithTheCredential()
        {
            string url;
            using (StartServer(out url, AuthenticationSchemes.Basic))
            {
                // Without credentials the listener's own 401 challenge is what comes back.
                Send(url);
                Assert.Equal("401 Unauthorized", Shown("ctrl_Status"));
                Request<TextBox>("ctrl_CredentialInfo_UserName").Text = "user";
                Request<TextBox>("ctrl_CredentialInfo_Password").Text = "pw";
                Send(url);
                Assert.Equal("200 OK", Shown("ctrl_Status"));
            }
        }

        [Fact]
        public void History_AutoAndManualSaves_LoadFilteredByRemarks_AndShowAgain()
        {
            DataGridView grid = Find<DataGridView>(HistoryForm, "dGV_History");
            Request<TextBox>("ctrl_Name").Text = "Echo";
            Request<TextBox>("ctrl_CategoryName").Text = "Tests";
            string url;
            using (StartServer(out url))
            {
                // Adding history before any send shows a message instead of adding a row.
                Assert.Equal(new[] { "Please send http request first!" }, Dialogs(() => Click("btn_AddHistory")));
                Send(url + "first");
                Request<TextBox>("tb_HistoryRemarks").Text = "manual one";
                Click("btn_AddHistory");
                Assert.Equal(1, grid.Rows.Count);

                // With auto-save on, each send adds a row, including the 404, giving three rows in
                // send order.
                Request<CheckBox>("checkBox_AutoSaveHistory").Checked = true;
                Send(url + "missing");
                Send(url + "second");
            }
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("404 Not Found", grid.Rows[1].Cells["Status"].Value);
            Assert.Equal(url + "second", grid.Rows[2].Cells["UrlString"].Value);

            // Loading with a query keeps only rows whose remarks match it.
            Find<TextBox>(HistoryForm, "tb_QueryString").Text = "manual";
            Find<Button>(HistoryForm, "btn_Load").PerformClick();
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("manual one", grid.Rows[0].Cells["Remarks"].Value);

            // The URL and response are cleared so the values asserted after the double-click come
            // from the history row.
            Request<RichTextBox>("ctrl_RequestUrl").Text = "";
            Click("btnClearResponse");
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Raise(grid, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(url + "first", Shown("ctrl_RequestUrl"));
            Assert.Equal("200 OK", Shown("ctrl_Status"));
            Assert.StartsWith("GET /first ", Shown("ctrl_ResponseString"));
        }

        [Fact]
        public void Validate_ListsTheStoredCertificate_NullWhenNoneFound_AndNeedsEveryField()
        {
            // The certificate is added to the CurrentUser My store for the lookups. The finally
            // block removes it so the store ends as it began.
            X509Certificate2 cert = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Certs/receiver.cer"));
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(cert);
            try
            {
                // With every certificate field empty, validation stops with a message.
                Assert.Equal(new[] { "Cert info not be null!" }, Dialogs(() => Click("btn_Validate")));

                Request<ComboBox>("Ctrl_ClientCertInfo_StoreName").Text = "My";
                Request<ComboBox>("Ctrl_ClientCertInfo_StoreLocation").Text = "CurrentUser";
                Request<ComboBox>("Ctrl_ClientCertInfo_FindType").Text = "FindByThumbprint";
                Request<TextBox>("ctrl_ClientCertInfo_FindValue").Text = cert.Thumbprint;
                string shown = Dialogs(() => Click("btn_Validate")).Single();
                Assert.Contains("Thumbprint:" + cert.Thumbprint, shown);
                Assert.Contains("Subject:CN=Http Request Client receiver", shown);

                Request<ComboBox>("Ctrl_ClientCertInfo_StoreName").Text = "";
                // The private Query method is called directly. With an empty store name it is
                // still expected to return exactly this certificate.
                object found = RequestForm.GetType().GetMethod("Query", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(RequestForm, null);
                Assert.Equal(cert.Thumbprint, ((X509Certificate2Collection)found).Cast<X509Certificate2>().Single().Thumbprint);
                Request<ComboBox>("Ctrl_ClientCertInfo_StoreName").Text = "My";

                // A thumbprint that matches nothing, or a store without the certificate, shows
                // "Null".
                Request<TextBox>("ctrl_ClientCertInfo_FindValue").Text = "00";
                Assert.Equal(new[] { "Null" }, Dialogs(() => Click("btn_Validate")));

                Request<ComboBox>("Ctrl_ClientCertInfo_StoreName").Text = "AddressBook";
                Assert.Equal(new[] { "Null" }, Dialogs(() => Click("btn_Validate")));
            }
            finally
            {
                store.Remove(cert);
                store.Close();
            }
        }

        [Fact]
        public void SaveRemoteServerCerts_LeavesTheHttpsServerCertificateInTheFolder()
        {
            X509Certificate2 serverCert = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/receiver-private.pfx"), "");
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A bare TLS server that accepts one connection and only completes the handshake,
            // never writing an HTTP reply. Failures are swallowed because the client may drop the
            // connection once it has the certificate.
            Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (SslStream ssl = new SslStream(client.GetStream()))
                {
                    try { ssl.AuthenticateAsServer(serverCert); } catch (Exception) { }
                }
            });
            Request<CheckBox>("checkBox_SaveRemoteServerCert").Checked = true;
            Send(string.Format("https://127.0.0.1:{0}/", ((IPEndPoint)listener.LocalEndpoint).Port));
            listener.Stop();

            // The file is named after the host with a .cer extension and must hold the
            // certificate's raw DER bytes.
            string saved = Path.Combine(Const.SaveRemoteServerCertPath, "127.0.0.1.cer");
            Assert.Equal(serverCert.RawData, File.ReadAllBytes(saved));
        }
    }
}
