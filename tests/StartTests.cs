/*
 * UI tests that drive the HTTP request client's main window through the FormDriver base, checking
 * the docking layout and tab switching, the request form's buttons and popup editors, and how the
 * send and save hotkeys interact. Input is fed in by raising protected handlers through reflection
 * rather than by real mouse or keyboard input. Hotkeys go straight into the form's WndProc as
 * WM_HOTKEY messages. Until then polls a condition, and Saved uses the settings file's write time
 * together with the form's private _hotKeyLock to tell when a save has finished.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Reflection;
using System.Windows.Forms;
using Sunny.HttpRequestClientManager.Helper;
using Sunny.HttpRequestClientManager.HttpRequest;
using Sunny.Lib.DllHelper;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Tests
{
    public class StartTests : FormDriver
    {
        [Fact]
        public void Start_DocksRequestFormAndBothPanesEachReachedByItsTab()
        {
            DockPanel panel = Field<DockPanel>(Main, "dockPanel1");
            Assert.Equal("Http Request Client", Main.Text);
            Assert.Equal(DockState.Document, RequestForm.DockState);
            Assert.Equal(DockState.DockRight, FilterForm.DockState);
            Assert.Equal(DockState.DockRight, HistoryForm.DockState);
            Assert.Equal("Query Http Configure", FilterForm.Text);
            Assert.Equal("Http Request History", HistoryForm.Text);

            // Both right-docked forms must be tabs of one shared pane, so the loop below can
            // switch between them through a single strip.
            DockPane rightPane = FilterForm.Pane;
            Assert.Same(rightPane, HistoryForm.Pane);
            Control strip = rightPane.Controls.OfType<DockPaneStripBase>().Single();
            foreach (DockForm pane in new DockForm[] { HistoryForm, FilterForm })
            {
                int index = rightPane.DisplayingContents.IndexOf(pane);
                // Scans the strip's pixels from the left at height 5 and takes the first x whose
                // hit test yields this tab's index, which is the tab's leftmost clickable column.
                int x = Enumerable.Range(0, strip.Width).First(px => HitTest(strip, px) == index);
                // Puts the screen cursor on the same point the synthetic mouse events report, so
                // the two agree.
                Cursor.Position = strip.PointToScreen(new System.Drawing.Point(x, 5));
                Raise(strip, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
                Raise(strip, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
                // Pumps queued window messages so the tab activation completes before its result
                // is asserted.
                Application.DoEvents();
                Assert.Same(pane, rightPane.ActiveContent);
                Assert.True(pane.Visible);
                Assert.True(pane.Width > 0 && pane.Height > 0);
            }
        }

        private static int HitTest(Control strip, int x)
        {
            // Calls the strip's non-public HitTest(Point) overload by reflection, always at height
            // 5, and returns the index it reports.
            return (int)typeof(DockPaneStripBase).GetMethod("HitTest", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(System.Drawing.Point) }, null)
                .Invoke(strip, new object[] { new System.Drawing.Point(x, 5) });
        }

        [Fact]
        public void FormActions_TogglePasswordClearResponseAndAutoSaveHidesAddHistory()
        {
            TextBox password = Request<TextBox>("ctrl_CredentialInfo_Password");
            PictureBox lookup = Request<PictureBox>("pb_LookupPassword");
            Assert.Equal('*', password.PasswordChar);
            // Clicked twice, so the toggle is checked in both directions: masked to plain and back
            // to masked.
            Raise(lookup, "OnClick", EventArgs.Empty);
            Assert.Equal('\0', password.PasswordChar);
            Raise(lookup, "OnClick", EventArgs.Empty);
            Assert.Equal('*', password.PasswordChar);

            Request<TextBox>("ctrl_Status").Text = "200 OK";
            Request<RichTextBox>("ctrl_ResponseString").Text = "body";
            Click("btnClearResponse");
            Assert.Equal("", Request<TextBox>("ctrl_Status").Text);
            Assert.Equal("", Request<RichTextBox>("ctrl_ResponseString").Text);

            // Turning auto-save on hides both manual history controls, and turning it off shows
            // the add button again.
            Request<CheckBox>("checkBox_AutoSaveHistory").Checked = true;
            Assert.False(Request<Button>("btn_AddHistory").Visible);
            Assert.False(Request<TextBox>("tb_HistoryRemarks").Visible);
            Request<CheckBox>("checkBox_AutoSaveHistory").Checked = false;
            Assert.True(Request<Button>("btn_AddHistory").Visible);
        }

        [Theory]
        [InlineData("ctrl_RequestHeaders", "Accept: text/plain")]
        [InlineData("ctrl_RequestUrl", "http://127.0.0.1/a")]
        [InlineData("ctrl_RequestParameters", "a=1")]
        [InlineData("ctrl_Remarks", "note")]
        public void PopupEditors_ShowTheFieldAndWriteTheEditBack(string field, string text)
        {
            // Each field's popup must open with the field's text, and a double-click inside the
            // popup writes the edit back and closes it.
            RichTextBox box = Request<RichTextBox>(field);
            box.Text = text;
            DoubleClick(box);
            PopupMessage popup = OpenForms<PopupMessage>().Single();
            RichTextBox popupText = Find<RichTextBox>(popup, "richTB_Message");
            Assert.Equal(text, popupText.Text);

            popupText.Text = text + " edited";
            DoubleClick(popupText);
            Assert.Equal(text + " edited", box.Text);
            Assert.Empty(OpenForms<PopupMessage>());
        }

        [Fact]
        public void PopupEditors_ResponseBodyIsNotWrittenBack()
        {
            RichTextBox body = Request<RichTextBox>("ctrl_ResponseString");
            body.Text = "response";
            // Unlike the request fields, the response body's popup is view only, and the edit made
            // in it is discarded.
            DoubleClick(body);
            RichTextBox popupText = Find<RichTextBox>(OpenForms<PopupMessage>().Single(), "richTB_Message");
            Assert.Equal("response", popupText.Text);
            popupText.Text = "changed";
            DoubleClick(popupText);
            Assert.Equal("response", body.Text);
        }

        [Fact]
        public void Hotkeys_RegisteredOnActivation_SendAndSaveHotkeysAct()
        {
            // The form is activated first, and the matching OnDeactivate at the end closes this
            // window of the test.
            Raise(RequestForm, "OnActivated", EventArgs.Empty);
            Request<TextBox>("ctrl_Name").Text = "Hot";
            Request<TextBox>("ctrl_CategoryName").Text = "Keys";
            Request<RichTextBox>("ctrl_RequestUrl").Text = "http://127.0.0.1:1/";
            // Nothing answers at port 1, so the send counts as finished once a response text
            // appears and Start is enabled again.
            Hotkey(HotKeyID.HotKeyID_120, () => Request<RichTextBox>("ctrl_ResponseString").Text != "" && Request<Button>("btn_Start").Enabled);
            // The write time is taken before the save so that Saved can detect the rewrite.
            DateTime written = File.GetLastWriteTimeUtc(Const.WebRequestConfigFileFullPath);
            Hotkey(HotKeyID.HotKeyID_121, () => Saved(written));
            Assert.Contains("<Name>Hot</Name>", File.ReadAllText(Const.WebRequestConfigFileFullPath));
            Assert.True(Request<Button>("btn_SaveConfiguration").Enabled);
            written = File.GetLastWriteTimeUtc(Const.WebRequestConfigFileFullPath);

            // A save pressed while a hotkey send waits for its answer runs after it.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port. The listener never answers until later,
            // which holds the next send open.
            server.Start();
            Request<RichTextBox>("ctrl_RequestUrl").Text = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/";
            Request<TextBox>("ctrl_CredentialInfo_Password").Text = "pw";
            Request<CheckBox>("checkBox_AutoSaveHistory").Checked = true;
            // Accepting starts before the send, so the first hotkey is done as soon as the request
            // connects.
            Task<TcpClient> accepted = server.AcceptTcpClientAsync();
            Hotkey(HotKeyID.HotKeyID_120, () => accepted.IsCompleted);
            Request<RichTextBox>("ctrl_Remarks").Text = "saved while sending";
            // Completes at once, because this save has to wait behind the pending send.
            Hotkey(HotKeyID.HotKeyID_121, () => true);
            // A second send pressed while the first waits is skipped, not sent again after it.
            Hotkey(HotKeyID.HotKeyID_120, () => true);
            // Gives the queued save and the second send time to act before the server answers.
            System.Threading.Thread.Sleep(500);
            using (TcpClient client = accepted.Result)
            using (StreamReader reader = new StreamReader(client.GetStream()))
            {
                // Reads the request headers up to the blank line, then replies with an empty 200
                // response and closes the connection.
                while (reader.ReadLine() != "") { }
                byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                client.GetStream().Write(answer, 0, answer.Length);
            }
            // The history file is named from the category and name fields, here "Keys" and "Hot".
            string history = Path.Combine(Const.HttpRequestHistoryPath, "Keys_Hot.xml");
            Until(() => File.Exists(history) && Saved(written));
            Assert.Contains("saved while sending", File.ReadAllText(Const.WebRequestConfigFileFullPath));
            // After a pause, no pending connection shows that the second send was dropped rather
            // than queued.
            System.Threading.Thread.Sleep(500);
            Assert.False(server.Pending());
            server.Stop();
            Assert.Contains("<Password>pw</Password>", File.ReadAllText(history));
            Raise(RequestForm, "OnDeactivate", EventArgs.Empty);
        }

        private void Hotkey(int id, Func<bool> done)
        {
            // The hotkey id rides in WParam. WndProc is protected, so it is invoked by reflection
            // instead of through an OS registration.
            Message hotkey = Message.Create(RequestForm.Handle, User32.WM_HOTKEY, (IntPtr)id, IntPtr.Zero);
            typeof(HttpRequestForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(RequestForm, new object[] { hotkey });
            Until(done, "hotkey " + id);
        }

        /// <summary>
        /// True once a hotkey save has written the settings file again and let go of the form's lock.
        /// Only then is the file read: under Mono a read that overlaps the save's write makes the save fail.
        /// </summary>
        private bool Saved(DateTime written)
        {
            object hotKeyLock = Field<object>(RequestForm, "_hotKeyLock");
            // Not saved yet while the write time is unchanged, or while another thread still holds
            // the lock.
            if (File.GetLastWriteTimeUtc(Const.WebRequestConfigFileFullPath) == written || !System.Threading.Monitor.TryEnter(hotKeyLock))
                return false;
            // The lock is taken only to probe it and is released at once.
            System.Threading.Monitor.Exit(hotKeyLock);
            return true;
        }

        private static void Until(Func<bool> done, string step = "")
        {
            // Polls up to 400 times at 50 ms, about 20 seconds, then asserts one final check
            // labelled with the step.
            for (int i = 0; i < 400 && !done(); i++)
                System.Threading.Thread.Sleep(50);
            Assert.True(done(), step);
        }
    }
}
