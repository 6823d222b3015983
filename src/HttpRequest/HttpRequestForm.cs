/*
 * Provides a docked Windows Forms window that edits one HTTP request, sends it, shows the
 * response, and keeps saved configurations and history. The request fields in panel_Request are
 * read into an HttpRequestInfo through UIHelper and sent by HttpWebRequestHelper, and the returned
 * HttpResponseInfo is written into the response controls. Configurations are added, updated or
 * deleted in an XML file, matched by an XPath built from name and category, and the filter form's
 * category tree is reloaded after each change. History entries are written to file and then the
 * history form reloads its list. Alt+E and Alt+W are registered only while the window is active,
 * and their work runs on pool threads under two locks. Close and minimize commands hide the window
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Sunny.Lib.Xml;
using Sunny.Lib.CustomeAttribute;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mime;
using Sunny.Lib;
using System.Net;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Sunny.HttpRequestClientManager.Helper;
using Sunny.Lib.DllHelper;
using WeifenLuo.WinFormsUI.Docking;
using Sunny.HttpRequestClientManager.UI;



namespace Sunny.HttpRequestClientManager.HttpRequest
{
    /// <summary>
    /// 发送Http请求窗体
    /// </summary>
    public class HttpRequestForm : DockForm
    {

        #region 变量定义

        /// <summary>
        /// Last request read from panel_Request by a send, save or delete. After a save it holds
        /// the encrypted password, not the typed one.
        /// </summary>
        HttpRequestInfo _request = null;

        /// <summary>
        /// Last successful response. It is null before any send, after a failed send and after
        /// ClearResponseInfo, and Add History refuses to run while it is null.
        /// </summary>
        HttpResponseInfo _response = null;

        /// <summary>
        /// Both forms are set only by the two-argument constructor. Saving, deleting and history
        /// saving call into them afterwards to refresh their views.
        /// </summary>
        HttpRequestConfigureFilter _filterForm = null;
        HttpRequestHistoryForm _historyForm = null;

        /// <summary>
        /// One popup field per editable box, passed by ref to ShowPopupWindow so a still-open popup
        /// is reused rather than duplicated.
        /// </summary>
        PopupMessage _requestHeadersPopupWindow = null;
        PopupMessage _requestUrlPopupWindow = null;
        PopupMessage _requestParametersPopupWindow = null;
        PopupMessage _requestRemarksPopupWindow = null;

        PopupMessage _responseBodyPopupWindow = null;

        PopupCategory _categoryPopupWindow = null;

        /// <summary>
        /// Kept equal to the trimmed category and configuration name boxes by their TextChanged
        /// handlers.
        /// </summary>
        public string CurrentCategoryName = string.Empty;
        public string CurrentConfigurationName = string.Empty;

        #endregion


        #region 构造函数

        /// <summary>
        /// 发送Http请求窗体
        /// </summary>
        public HttpRequestForm()
        {
            // InitPage must run after InitializeComponent, because it clears and refills combo
            // boxes that the designer code creates and fills.
            InitializeComponent();
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than the one that created it. The hotkey handlers in WndProc call StartSend
            // and SaveConfiguration on pool threads, and both read and write controls.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitPage();
        }
        public HttpRequestForm(HttpRequestConfigureFilter filterForm, HttpRequestHistoryForm historyForm)
            : this()
        {
            _filterForm = filterForm;
            _historyForm = historyForm;
        }

        #endregion


        #region 窗体展示数据方法

        /// <summary>
        /// 弹框展示
        /// </summary>
        /// <param name="textbox"></param>
        /// <param name="popupWindow"></param>
        /// <param name="type"></param>
        public void ShowPopupWindow(TextBoxBase textbox, ref PopupMessage popupWindow, PopupType type)
        {
            // A popup that was closed reports IsDisposed, so a new one is built. An open popup is
            // only brought to the front and keeps its current text.
            if (popupWindow == null || popupWindow.IsDisposed)
            {
                // The text is taken from the box that matches the type, not from the textbox
                // argument. SearchHelp shows fixed example text instead of a control's text.
                string showMessage = string.Empty;
                switch (type)
                {
                    case PopupType.Headers:
                        showMessage = ctrl_RequestHeaders.Text;
                        break;
                    case PopupType.Url:
                        showMessage = ctrl_RequestUrl.Text;
                        break;
                    case PopupType.Parameters:
                        showMessage = ctrl_RequestParameters.Text;
                        break;
                    case PopupType.Remarks:
                        showMessage = ctrl_Remarks.Text;
                        break;
                    case PopupType.ResponseBody:
                        showMessage = ctrl_ResponseString.Text;
                        break;
                    case PopupType.SearchHelp:
                        showMessage = Const.SearchStringExamples;
                        break;
                    default:
                        break;
                }

                // The FormMessage carries the type so that popupWindow_UpdateTextEvent can route
                // edited text back to the right box.
                FormMessage message = new FormMessage(showMessage, type);
                popupWindow = new PopupMessage(message);
                // The handler is attached only when a popup is created, so a reused popup never
                // gets it twice.
                popupWindow.UpdateTextEvent += new PopupMessage.UpdateTextEventHandler(popupWindow_UpdateTextEvent);
                popupWindow.Show();
            }
            else
            {
                popupWindow.Activate();
            }
        }

        /// <summary>
        /// 展示到界面
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        public void DisplayUI(HttpRequestInfo request, HttpResponseInfo response = null)
        {

            // UIHelper copies the request's values into the controls inside panel_Request. With no
            // response given, stale response fields are wiped instead of left from an earlier
            // send.
            UIHelper.BindDataToPanel<HttpRequestInfo>(request, panel_Request);
            if (response != null)
            {
                UIHelper.BindDataToPanel<HttpResponseInfo>(response, panel_Response);
            }
            else
            {
                ClearResponseInfo();
            }
        }

        #endregion


        #region 窗体事件

        /// <summary>
        /// Init Page
        /// </summary>
        private void InitPage()
        {
            //Note store Location
            Ctrl_ClientCertInfo_StoreLocation.Items.Clear();
            // The blank first item lets a certificate field be left unset. btn_Validate_Click
            // refuses to run while any of these four fields is blank.
            Ctrl_ClientCertInfo_StoreLocation.Items.Add("");
            Ctrl_ClientCertInfo_StoreLocation.Items.AddRange(CertConst.StoreLocations);

            //Note store Name
            Ctrl_ClientCertInfo_StoreName.Items.Clear();
            Ctrl_ClientCertInfo_StoreName.Items.Add("");
            Ctrl_ClientCertInfo_StoreName.Items.AddRange(CertConst.StoreNames);

            //CertInfo FindType
            Ctrl_ClientCertInfo_FindType.Items.Clear();
            Ctrl_ClientCertInfo_FindType.Items.Add("");
            Ctrl_ClientCertInfo_FindType.Items.AddRange(CertConst.FindTypes);

            //ContentType
            ctrl_RequestContentType.Items.Clear();
            // This replaces the items the designer put into this combo box.
            ctrl_RequestContentType.Items.AddRange(Const.RequestContentTypes);

            // These are static members, so the paths set here apply to every instance of these
            // classes, not just this form.
            HttpRequestInfo.SaveRemoteServerCertPath = Const.SaveRemoteServerCertPath;

            HttpRequestHistory.HistoryTemplateFileName = Const.HistoryTemplateFileName;
            HttpRequestHistory.HistoryPath = Const.HttpRequestHistoryPath;
        }

        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            StartSend();
        }

        /// <summary>
        /// 发送Http请求
        /// </summary>
        private void SendHttpRequest()
        {
            try
            {
                // Disabling the button also serves as the guard in StartSend and
                // SaveConfiguration-style checks, so a second send is skipped until finally
                // re-enables it.
                btn_Start.Enabled = false;
                // Clearing first means a failed send leaves only the error text in the body box,
                // with the other response fields empty.
                ClearResponseInfo();


                // The static flag is refreshed from the checkbox before every send, so the helper
                // sees the current choice.
                HttpRequestInfo.IsSaveRemoteServerCerts = checkBox_SaveRemoteServerCert.Checked;

                //Get the request information from the panel
                _request = UIHelper.GetDataFromPanel<HttpRequestInfo>(panel_Request);

                HttpWebRequestHelper helper = new HttpWebRequestHelper(_request);
                // The send is synchronous. From a button click it blocks the UI thread until it
                // returns; from the hotkey it runs on a pool thread.
                _response = helper.HttpSendMessage();

                ctrl_HttpVersion.Text = _response.HttpVersion;
                ctrl_Status.Text = _response.Status;
                ctrl_ResponseString.Text = _response.ResponseString;
                ctrl_ResponseHeaders.Text = _response.ResponseHeaders;
                // "F2" rounds to two decimals. For example, 123.456 shows as "123.46", and the
                // label beside the box gives the unit as ms.
                ctrl_TotalExecutionTime.Text = _response.TotalExecutionTime.ToString("F2");


                // Auto-save runs only after a send that did not throw, because an exception jumps
                // straight to the catch.
                if (checkBox_AutoSaveHistory.Checked)
                {
                    SaveHttpRequestHistory();
                }
            }
            catch (Exception ex)
            {
                // Any failure in reading the panel, sending or saving history ends up here as the
                // message only.
                ctrl_ResponseString.Text = ex.Message;
            }
            finally
            {
                btn_Start.Enabled = true;

            }
        }

        /// <summary>
        /// 开始发送请求
        /// </summary>
        private void StartSend()
        {
            // The button is disabled for the whole send, so a send started while it is off is
            // skipped.
            if (btn_Start.Enabled)
            {
                SendHttpRequest();
            }

        }

        /// <summary>
        /// 保存请求历史
        /// </summary>
        private void SaveHttpRequestHistory()
        {
            // The timestamp keeps milliseconds after a colon, using the pattern yyyy-MM-dd
            // HH:mm:ss:fff.
            HttpRequestHistory history = new HttpRequestHistory()
            {
                Request = _request,
                Response = _response,
                HistoryDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff")
            };
            // Remarks are taken only on the manual Add History path, where the remarks box is
            // visible. Auto-saved entries have none.
            if (!checkBox_AutoSaveHistory.Checked)
            {
                history.Remarks = tb_HistoryRemarks.Text.Trim();
            }
            history.SaveToFile();

            // Reloads the history list so the new entry appears.
            _historyForm.LoadHistoryData();
        }

        /// <summary>
        /// 添加/更新配置
        /// </summary>
        private void SaveConfiguration()
        {
            try
            {
                btn_SaveConfiguration.Enabled = false;
                //Get the request information from the panel
                _request = UIHelper.GetDataFromPanel<HttpRequestInfo>(panel_Request);

                string checkMessages = string.Empty;
                //PreCheck
                if (!PreCheck(_request, out checkMessages))
                {
                    MessageBox.Show(checkMessages);
                    // Returning from inside try still runs finally, so the save button is
                    // re-enabled.
                    return;
                }

                //Encrypt the password
                if (!string.IsNullOrEmpty(_request.CredentialInfo.Password))
                {
                    // Only a non-empty password is encrypted. The encrypted text replaces the
                    // plain one in _request, and that value is what the XML file stores.
                    _request.CredentialInfo.Password = HttpWebRequestHelper.TripleDES_Encrypt(_request.CredentialInfo.Password);
                }
                //Check if exists-->Add or Update?
                string xpath = string.Format(HttpRequestInfo.XPath_GetHttpRequestInfo_FilterByNameAndCategoryName, _request.Name, _request.CategoryName);
                // Any node matching both name and category means the entry exists and is updated
                // in place; otherwise it is appended under the list node.
                if (XMLHelperUtility.GetSpecialNodeValues(xpath, Const.WebRequestConfigFileFullPath).Count > 0)
                {
                    //Update
                    XMLHelper.Update(_request, Const.WebRequestConfigFileFullPath, xpath);
                }
                else
                {
                    //Add
                    XMLHelper.Add(_request, Const.WebRequestConfigFileFullPath, HttpRequestInfo.XPath_HttpRequestInfos);
                }

                // Reloads the category tree so additions and renames show up.
                _filterForm.LoadConfigurationCategoryNodes();
            }
            catch (Exception ex)
            {
                ctrl_ResponseString.Text = ex.Message;
            }
            finally
            {
                btn_SaveConfiguration.Enabled = true;
            }
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SaveConfiguration_Click(object sender, EventArgs e)
        {
            // The button is disabled during a save, so this skips a click that arrives while a
            // hotkey save is still running.
            if (btn_SaveConfiguration.Enabled)
            {
                SaveConfiguration();
            }

        }

        /// <summary>
        /// Checks, by reflection, every public instance property of the request that carries
        /// RequiredAttribute. It collects one line per blank value and returns false if there is at
        /// least one.
        /// </summary>
        private bool PreCheck(HttpRequestInfo requestConfiguration, out string resultMessage)
        {
            bool result = true;
            string message = string.Empty;

            Type type = requestConfiguration.GetType();
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (var property in properties)
            {
                if (CustomeAttributeHelper.IsDefine(property, typeof(RequiredAttribute), false))
                {
                    var requireMentName = property.Name;
                    var value = property.GetValue(requestConfiguration, null);
                    // ToString().Trim() makes a whitespace-only value count as missing, just like
                    // null or empty.
                    if (value == null || string.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        if (result)
                        {
                            result = false;
                        }
                        // For example, if two required properties are blank, the result is false
                        // and the message holds two lines, "X is required" and "Y is required", in
                        // property order.
                        message += string.Format("{0} is required{1}", requireMentName, Environment.NewLine);
                    }

                }
            }
            resultMessage = message;
            return result;
        }

        /// <summary>
        /// 删除配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DelConfiguration_Click(object sender, EventArgs e)
        {
            // These trimmed box values only gate the prompt. The XPath below uses the name and
            // category read back from the panel.
            string name = ctrl_Name.Text.Trim();
            string categoryName = ctrl_CategoryName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("Please fill the configuration name.");
                return;
            }
            if (string.IsNullOrEmpty(categoryName))
            {
                MessageBox.Show("Please fill the configuration category name.");
                return;
            }

            // Cancel aborts before anything is read or deleted.
            DialogResult r = MessageBox.Show("Are you sure to delete？", "Delete confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Cancel)
            {
                return;
            }

            //Get the request information from the panel
            _request = UIHelper.GetDataFromPanel<HttpRequestInfo>(panel_Request);
            string xpath = string.Format(HttpRequestInfo.XPath_GetHttpRequestInfo_FilterByNameAndCategoryName, _request.Name, _request.CategoryName);
            // Removes every node the XPath matches in the configuration file, then refreshes the
            // filter tree.
            XMLHelper.Delete(Const.WebRequestConfigFileFullPath, xpath);

            _filterForm.LoadConfigurationCategoryNodes();
        }

        /// <summary>
        /// 检验Client Cert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Validate_Click(object sender, EventArgs e)
        {

            // All four fields must be filled. The three drop-downs are blank only while their
            // blank first item is selected.
            if (string.IsNullOrEmpty(Ctrl_ClientCertInfo_StoreName.Text)
               || string.IsNullOrEmpty(Ctrl_ClientCertInfo_StoreLocation.Text)
               || string.IsNullOrEmpty(Ctrl_ClientCertInfo_FindType.Text)
               || string.IsNullOrEmpty(ctrl_ClientCertInfo_FindValue.Text))
            {
                MessageBox.Show("Cert info not be null!");
                return;
            }

            string message = string.Empty;
            // Certificates are looked up from the store with the settings parsed by Query.
            X509Certificate2Collection certs = Query();
            Type type = typeof(X509Certificate2);
            if (certs != null && certs.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                foreach (X509Certificate2 cert in certs)
                {
                    PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                    foreach (PropertyInfo property in properties)
                    {
                        // Only property names listed in CertConst.CertDisplayProperties are
                        // printed, each as "Name:Value" on its own line.
                        if (CertConst.CertDisplayProperties.Contains(property.Name))
                        {
                            stringBuilder.AppendFormat("{0}:{1}{2}", property.Name, property.GetValue(cert, null), Environment.NewLine);
                        }
                    }
                    // A blank line separates one certificate's block from the next.
                    stringBuilder.AppendLine();
                }
                message = stringBuilder.ToString();
            }
            else
            {
                // Shown both when the lookup returns null and when it finds nothing.
                message = "Null";
            }
            MessageBox.Show(message);
        }

        /// <summary>
        /// 清空Http请求的执行结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearResponse_Click(object sender, EventArgs e)
        {
            ClearResponseInfo();
        }

        //RequestHeaders弹框
        private void ctrl_RequestHeaders_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBoxBase textbox = sender as TextBoxBase;
            ShowPopupWindow(textbox, ref _requestHeadersPopupWindow, PopupType.Headers);
        }

        //RequestUrl 弹框
        private void ctrl_RequestUrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBoxBase textbox = sender as TextBoxBase;
            ShowPopupWindow(textbox, ref _requestUrlPopupWindow, PopupType.Url);
        }

        //RequestParameters弹框
        private void ctrl_RequestParameters_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBoxBase textbox = sender as TextBoxBase;
            ShowPopupWindow(textbox, ref _requestParametersPopupWindow, PopupType.Parameters);
        }

        //Remarks弹框
        private void ctrl_Remarks_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBoxBase textbox = sender as TextBoxBase;
            ShowPopupWindow(textbox, ref _requestRemarksPopupWindow, PopupType.Remarks);
        }

        //Response框体弹出框
        private void tb_ResponseBody_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBoxBase textbox = sender as TextBoxBase;
            ShowPopupWindow(textbox, ref _responseBodyPopupWindow, PopupType.ResponseBody);
        }

        //CategoryName弹框
        private void ctrl_CategoryName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A new category popup starts from the current trimmed category text. An open one
            // keeps its text and is only activated.
            if (_categoryPopupWindow == null || _categoryPopupWindow.IsDisposed)
            {
                _categoryPopupWindow = new PopupCategory(ctrl_CategoryName.Text.Trim());
            }
            else
            {
                _categoryPopupWindow.Activate();
            }
            // Show runs in both branches, so a created popup appears and an existing one is shown
            // again if hidden.
            _categoryPopupWindow.Show();
        }

        //查看Password 
        private void pb_LookupPassword_Click(object sender, EventArgs e)
        {
            var pwdChar = ctrl_CredentialInfo_Password.PasswordChar;
            // A PasswordChar of '\0' shows the text plainly, so each click switches between plain
            // and masked.
            if (pwdChar == '\0')
            {
                ctrl_CredentialInfo_Password.PasswordChar = '*';
            }
            else
            {
                ctrl_CredentialInfo_Password.PasswordChar = '\0';
            }
        }

        private void checkBox_AutoSaveHistory_CheckedChanged(object sender, EventArgs e)
        {
            var chkBox = sender as CheckBox;
            // The manual Add History button and its remarks box are shown only while auto-save is
            // off, which matches the remarks rule in SaveHttpRequestHistory.
            btn_AddHistory.Visible = !chkBox.Checked;
            tb_HistoryRemarks.Visible = !chkBox.Checked;
        }

        private void btn_AddHistory_Click(object sender, EventArgs e)
        {
            // After a clear or a failed send, _response is null, so a request must be sent
            // successfully again before it can be added.
            if (_response == null)
            {
                MessageBox.Show("Please send http request first!");
                return;
            }
            SaveHttpRequestHistory();
        }


        /// <summary>
        /// Clear Response Info
        /// </summary>
        private void ClearResponseInfo()
        {
            // Nulling the stored response keeps Add History from saving a response that is no
            // longer on screen.
            _response = null;
            ctrl_HttpVersion.Text = "";
            ctrl_Status.Text = "";
            ctrl_ResponseString.Text = "";
            ctrl_ResponseHeaders.Text = "";
            ctrl_TotalExecutionTime.Text = "";
        }

        private void popupWindow_UpdateTextEvent(object sender, UpdateTextEventArgs e)
        {
            switch (e.Message.MessageType)
            {
                case PopupType.Headers:
                    // Text is written back only when the popup reports IsUpdate. Otherwise the box
                    // keeps its value.
                    if (e.Message.IsUpdate)
                    {
                        ctrl_RequestHeaders.Text = e.Message.Message;
                    }
                    break;
                case PopupType.Url:
                    if (e.Message.IsUpdate)
                    {
                        ctrl_RequestUrl.Text = e.Message.Message;
                    }
                    break;
                case PopupType.Parameters:
                    if (e.Message.IsUpdate)
                    {
                        ctrl_RequestParameters.Text = e.Message.Message;
                    }
                    break;
                case PopupType.Remarks:
                    if (e.Message.IsUpdate)
                    {
                        ctrl_Remarks.Text = e.Message.Message;
                    }
                    break;
                // The response body box is read-only, so edits made in its popup are not copied
                // back.
                case PopupType.ResponseBody:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_Name_TextChanged(object sender, EventArgs e)
        {
            // Keeps the public name in step with the box, trimmed, on every keystroke.
            this.CurrentConfigurationName = ctrl_Name.Text.Trim();
        }

        /// <summary>
        /// TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_CategoryName_TextChanged(object sender, EventArgs e)
        {
            this.CurrentCategoryName = ctrl_CategoryName.Text.Trim();
        }


        #endregion


        #region 验证Certificate2

        /// <summary>
        /// Each store setting is parsed from the combo box text ignoring case, and a text that does
        /// not parse keeps the default above; the matching certificates come from the certificate
        /// store.
        /// </summary>
        private X509Certificate2Collection Query()
        {
            StoreLocation location = StoreLocation.LocalMachine;
            StoreName name = StoreName.My;
            X509FindType findType = X509FindType.FindBySubjectName;

            string findValue = ctrl_ClientCertInfo_FindValue.Text.Trim();
            if (Enum.TryParse(Ctrl_ClientCertInfo_StoreName.Text, true, out StoreName parsedName)) name = parsedName;
            if (Enum.TryParse(Ctrl_ClientCertInfo_StoreLocation.Text, true, out StoreLocation parsedLocation)) location = parsedLocation;
            if (Enum.TryParse(Ctrl_ClientCertInfo_FindType.Text, true, out X509FindType parsedFindType)) findType = parsedFindType;

            // The trimmed find value, together with the parsed type, store name and location, is
            // passed to the helper, which returns the matching collection.
            return CertificateHelper.GetCertificate2CollectionFromCertStore(findValue, findType, name, location);
        }
        #endregion


        #region 热键

        /// <summary>
        /// These IDs are passed to RegisterHotKey and compared in WndProc against the WParam of
        /// WM_HOTKEY.
        /// </summary>
        private const int HotKeyId_SendRequest = HotKeyID.HotKeyID_120;
        private const int HotKeyId_SaveConfiguration = HotKeyID.HotKeyID_121;
        /// <summary>
        /// _hotKeyLock makes hotkey sends and saves run one at a time. _hotKeySendLock only lets a
        /// repeated send hotkey bail out instead of queueing.
        /// </summary>
        private readonly object _hotKeyLock = new object();
        private readonly object _hotKeySendLock = new object();

        /// <summary>
        /// 注册热键
        /// </summary>
        private void RegisterHotKeys()
        {
            // Alt is combined with E and W, matching the key hints in the Send and Save button
            // texts.
            const User32.KeyModifiers keyModifiers = User32.KeyModifiers.Alt;
            //注册Alt + E
            User32.RegisterHotKey(Handle, HotKeyId_SendRequest, keyModifiers, Keys.E);

            //注册Alt + W
            User32.RegisterHotKey(Handle, HotKeyId_SaveConfiguration, keyModifiers, Keys.W);
        }

        /// <summary>
        /// 释放热键
        /// </summary>
        private void UnRegisterHotKeys()
        {
            // Both IDs are released together, mirroring RegisterHotKeys.
            User32.UnregisterHotKey(Handle, HotKeyId_SendRequest);
            User32.UnregisterHotKey(Handle, HotKeyId_SaveConfiguration);
        }


        /// <summary>
        /// Registering on activation and releasing on deactivation keeps Alt+E and Alt+W claimed
        /// only while this window is active, so other windows still receive those keys.
        /// </summary>
        private void HttpRequestForm_Activated(object sender, EventArgs e)
        {
            RegisterHotKeys();
        }

        private void HttpRequestForm_Deactivate(object sender, EventArgs e)
        {
            UnRegisterHotKeys();
        }


        protected override void WndProc(ref Message m)
        {
            //拦截热键消息
            if (m.Msg == User32.WM_HOTKEY)
            {
                // For WM_HOTKEY, WParam holds the ID given at registration, which selects the
                // action.
                switch (m.WParam.ToInt32())
                {
                    case HotKeyId_SendRequest:
                        // Task.Run keeps the message loop free during the send; a second send
                        // hotkey is skipped while one is still running, and a save waits for it.
                        Task.Run(() =>
                        {
                            // TryEnter does not wait. A send hotkey pressed while another hotkey
                            // send holds the lock returns at once, and the lock is released in
                            // finally only when it was taken.
                            if (!Monitor.TryEnter(_hotKeySendLock)) return;
                            try { lock (_hotKeyLock) StartSend(); }
                            finally { Monitor.Exit(_hotKeySendLock); }
                        });
                        break;
                    case HotKeyId_SaveConfiguration:
                        // A save has no skip step. Each save hotkey waits on _hotKeyLock, so saves
                        // queue behind a running send or save.
                        Task.Run(() => { lock (_hotKeyLock) SaveConfiguration(); });
                        break;
                    default:
                        break;
                }
            }

            //拦截关闭消息，隐藏窗口
            if (m.Msg.Equals(WinMessage.WM_SYSCOMMAND) && ((m.WParam == (IntPtr)WinMessage.SC_CLOSE) || (m.WParam == (IntPtr)WinMessage.SC_MINIMIZE)))
            {
                // Returning before base.WndProc stops the close or minimize from happening, so the
                // window and its state stay alive while hidden.
                this.Hide(); return;

            }

            // All other messages, including WM_HOTKEY after its task is queued, go to the base
            // handler.
            base.WndProc(ref m);
        }

        #endregion


        #region 渲染

        /// <summary>
        /// Holds designer components and is disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls created by InitializeComponent. panel_Request and panel_Response are the
        /// containers UIHelper reads from and writes to.
        /// </summary>
        private SplitContainer splitContainer1;
        private GroupBox gb_Response;
        private Panel panel_Request;
        private TextBox tb_HistoryRemarks;
        private PictureBox pb_LookupPassword;
        private CheckBox checkBox_AutoSaveHistory;
        private CheckBox checkBox_SaveRemoteServerCert;
        private RichTextBox ctrl_RequestUrl;
        private RichTextBox ctrl_RequestHeaders;
        private RichTextBox ctrl_RequestParameters;
        private ComboBox ctrl_RequestContentType;
        private Button btn_AddHistory;
        private Button btnClearResponse;
        private ComboBox ctrl_RequestMethod;
        private TextBox ctrl_CategoryName;
        private TextBox ctrl_Name;
        private Button btn_DelConfiguration;
        private Button btn_SaveConfiguration;
        private ComboBox Ctrl_ClientCertInfo_FindType;
        private ComboBox Ctrl_ClientCertInfo_StoreLocation;
        private ComboBox Ctrl_ClientCertInfo_StoreName;
        private Button btn_Start;
        private Button btn_Validate;
        private Label lbCredentialDomain;
        private TextBox ctrl_ClientCertInfo_FindValue;
        private Label label6;
        private Label lbCredentialPassword;
        private TextBox ctrl_CredentialInfo_Password;
        private TextBox ctrl_CredentialInfo_Domain;
        private TextBox ctrl_CredentialInfo_UserName;
        private Panel panel_Response;
        private RichTextBox ctrl_ResponseString;
        private RichTextBox ctrl_ResponseHeaders;
        private TextBox ctrl_TotalExecutionTime;
        private Label label10;
        private Label label8;
        private Label label12;
        private Label label11;
        private Label label13;
        private Label lb_ResponseStatus;
        private TextBox ctrl_HttpVersion;
        private TextBox ctrl_Status;
        private RichTextBox ctrl_Remarks;
        private GroupBox gb_RequestHeaders;
        private GroupBox gb_FindValue;
        private GroupBox groupBox2;
        private GroupBox gb_Remarks;
        private GroupBox gb_RequestParameters;
        private GroupBox gb_RequestContentType;
        private GroupBox gb_RequestMethod;
        private GroupBox gb_ClientCertInfo;
        private GroupBox gb_Credential;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private GroupBox gb_StoreName;
        private GroupBox gb_StoreLocation;
        private GroupBox gb_FindType;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a horizontal split with the request panel on top and the response
        /// group below. It wires the click, double-click, text-changed, checked-changed, Activated
        /// and Deactivate handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HttpRequestForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel_Request = new System.Windows.Forms.Panel();
            this.gb_RequestHeaders = new System.Windows.Forms.GroupBox();
            this.ctrl_RequestHeaders = new System.Windows.Forms.RichTextBox();
            this.btn_DelConfiguration = new System.Windows.Forms.Button();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_SaveConfiguration = new System.Windows.Forms.Button();
            this.gb_ClientCertInfo = new System.Windows.Forms.GroupBox();
            this.gb_StoreName = new System.Windows.Forms.GroupBox();
            this.Ctrl_ClientCertInfo_StoreName = new System.Windows.Forms.ComboBox();
            this.gb_StoreLocation = new System.Windows.Forms.GroupBox();
            this.Ctrl_ClientCertInfo_StoreLocation = new System.Windows.Forms.ComboBox();
            this.gb_FindType = new System.Windows.Forms.GroupBox();
            this.Ctrl_ClientCertInfo_FindType = new System.Windows.Forms.ComboBox();
            this.gb_FindValue = new System.Windows.Forms.GroupBox();
            this.ctrl_ClientCertInfo_FindValue = new System.Windows.Forms.TextBox();
            this.btn_Validate = new System.Windows.Forms.Button();
            this.gb_Credential = new System.Windows.Forms.GroupBox();
            this.pb_LookupPassword = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ctrl_CredentialInfo_UserName = new System.Windows.Forms.TextBox();
            this.lbCredentialDomain = new System.Windows.Forms.Label();
            this.ctrl_CredentialInfo_Domain = new System.Windows.Forms.TextBox();
            this.lbCredentialPassword = new System.Windows.Forms.Label();
            this.ctrl_CredentialInfo_Password = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ctrl_RequestUrl = new System.Windows.Forms.RichTextBox();
            this.gb_Remarks = new System.Windows.Forms.GroupBox();
            this.ctrl_Remarks = new System.Windows.Forms.RichTextBox();
            this.gb_RequestParameters = new System.Windows.Forms.GroupBox();
            this.ctrl_RequestParameters = new System.Windows.Forms.RichTextBox();
            this.gb_RequestContentType = new System.Windows.Forms.GroupBox();
            this.ctrl_RequestContentType = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ctrl_CategoryName = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ctrl_Name = new System.Windows.Forms.TextBox();
            this.gb_RequestMethod = new System.Windows.Forms.GroupBox();
            this.ctrl_RequestMethod = new System.Windows.Forms.ComboBox();
            this.gb_Response = new System.Windows.Forms.GroupBox();
            this.panel_Response = new System.Windows.Forms.Panel();
            this.ctrl_ResponseString = new System.Windows.Forms.RichTextBox();
            this.ctrl_ResponseHeaders = new System.Windows.Forms.RichTextBox();
            this.tb_HistoryRemarks = new System.Windows.Forms.TextBox();
            this.ctrl_TotalExecutionTime = new System.Windows.Forms.TextBox();
            this.checkBox_AutoSaveHistory = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox_SaveRemoteServerCert = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnClearResponse = new System.Windows.Forms.Button();
            this.lb_ResponseStatus = new System.Windows.Forms.Label();
            this.btn_AddHistory = new System.Windows.Forms.Button();
            this.ctrl_HttpVersion = new System.Windows.Forms.TextBox();
            this.ctrl_Status = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel_Request.SuspendLayout();
            this.gb_RequestHeaders.SuspendLayout();
            this.gb_ClientCertInfo.SuspendLayout();
            this.gb_StoreName.SuspendLayout();
            this.gb_StoreLocation.SuspendLayout();
            this.gb_FindType.SuspendLayout();
            this.gb_FindValue.SuspendLayout();
            this.gb_Credential.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_LookupPassword)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.gb_Remarks.SuspendLayout();
            this.gb_RequestParameters.SuspendLayout();
            this.gb_RequestContentType.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gb_RequestMethod.SuspendLayout();
            this.gb_Response.SuspendLayout();
            this.panel_Response.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel_Request);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gb_Response);
            this.splitContainer1.Size = new System.Drawing.Size(1543, 955);
            this.splitContainer1.SplitterDistance = 613;
            this.splitContainer1.SplitterWidth = 9;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel_Request
            // 
            this.panel_Request.Controls.Add(this.gb_RequestHeaders);
            this.panel_Request.Controls.Add(this.btn_DelConfiguration);
            this.panel_Request.Controls.Add(this.btn_Start);
            this.panel_Request.Controls.Add(this.btn_SaveConfiguration);
            this.panel_Request.Controls.Add(this.gb_ClientCertInfo);
            this.panel_Request.Controls.Add(this.gb_Credential);
            this.panel_Request.Controls.Add(this.groupBox2);
            this.panel_Request.Controls.Add(this.gb_Remarks);
            this.panel_Request.Controls.Add(this.gb_RequestParameters);
            this.panel_Request.Controls.Add(this.gb_RequestContentType);
            this.panel_Request.Controls.Add(this.groupBox4);
            this.panel_Request.Controls.Add(this.groupBox3);
            this.panel_Request.Controls.Add(this.gb_RequestMethod);
            this.panel_Request.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Request.Location = new System.Drawing.Point(0, 0);
            this.panel_Request.Name = "panel_Request";
            this.panel_Request.Size = new System.Drawing.Size(1543, 613);
            this.panel_Request.TabIndex = 1;
            // 
            // gb_RequestHeaders
            // 
            this.gb_RequestHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_RequestHeaders.Controls.Add(this.ctrl_RequestHeaders);
            this.gb_RequestHeaders.Location = new System.Drawing.Point(19, 59);
            this.gb_RequestHeaders.Name = "gb_RequestHeaders";
            this.gb_RequestHeaders.Size = new System.Drawing.Size(1509, 60);
            this.gb_RequestHeaders.TabIndex = 26;
            this.gb_RequestHeaders.TabStop = false;
            this.gb_RequestHeaders.Text = "RequestHeaders";
            // 
            // ctrl_RequestHeaders
            // 
            this.ctrl_RequestHeaders.DetectUrls = false;
            this.ctrl_RequestHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_RequestHeaders.Location = new System.Drawing.Point(3, 17);
            this.ctrl_RequestHeaders.Name = "ctrl_RequestHeaders";
            this.ctrl_RequestHeaders.Size = new System.Drawing.Size(1503, 40);
            this.ctrl_RequestHeaders.TabIndex = 3;
            this.ctrl_RequestHeaders.Text = "";
            this.ctrl_RequestHeaders.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_RequestHeaders_MouseDoubleClick);
            // 
            // btn_DelConfiguration
            // 
            this.btn_DelConfiguration.Location = new System.Drawing.Point(881, 27);
            this.btn_DelConfiguration.Name = "btn_DelConfiguration";
            this.btn_DelConfiguration.Size = new System.Drawing.Size(66, 21);
            this.btn_DelConfiguration.TabIndex = 17;
            this.btn_DelConfiguration.Text = "Del";
            this.btn_DelConfiguration.UseVisualStyleBackColor = true;
            this.btn_DelConfiguration.Click += new System.EventHandler(this.btn_DelConfiguration_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Start.Location = new System.Drawing.Point(953, 28);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(146, 24);
            this.btn_Start.TabIndex = 19;
            this.btn_Start.Text = "Send Request(Alt+E)";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_SaveConfiguration
            // 
            this.btn_SaveConfiguration.Location = new System.Drawing.Point(774, 27);
            this.btn_SaveConfiguration.Name = "btn_SaveConfiguration";
            this.btn_SaveConfiguration.Size = new System.Drawing.Size(100, 21);
            this.btn_SaveConfiguration.TabIndex = 16;
            this.btn_SaveConfiguration.Text = "Save(Alt+W)";
            this.btn_SaveConfiguration.UseVisualStyleBackColor = true;
            this.btn_SaveConfiguration.Click += new System.EventHandler(this.btn_SaveConfiguration_Click);
            // 
            // gb_ClientCertInfo
            // 
            this.gb_ClientCertInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_ClientCertInfo.Controls.Add(this.gb_StoreName);
            this.gb_ClientCertInfo.Controls.Add(this.gb_StoreLocation);
            this.gb_ClientCertInfo.Controls.Add(this.gb_FindType);
            this.gb_ClientCertInfo.Controls.Add(this.gb_FindValue);
            this.gb_ClientCertInfo.Controls.Add(this.btn_Validate);
            this.gb_ClientCertInfo.Location = new System.Drawing.Point(19, 364);
            this.gb_ClientCertInfo.Name = "gb_ClientCertInfo";
            this.gb_ClientCertInfo.Size = new System.Drawing.Size(1506, 64);
            this.gb_ClientCertInfo.TabIndex = 26;
            this.gb_ClientCertInfo.TabStop = false;
            this.gb_ClientCertInfo.Text = "ClientCertInfo";
            // 
            // gb_StoreName
            // 
            this.gb_StoreName.Controls.Add(this.Ctrl_ClientCertInfo_StoreName);
            this.gb_StoreName.Location = new System.Drawing.Point(6, 13);
            this.gb_StoreName.Name = "gb_StoreName";
            this.gb_StoreName.Size = new System.Drawing.Size(145, 40);
            this.gb_StoreName.TabIndex = 26;
            this.gb_StoreName.TabStop = false;
            this.gb_StoreName.Text = "StoreName";
            // 
            // Ctrl_ClientCertInfo_StoreName
            // 
            this.Ctrl_ClientCertInfo_StoreName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ctrl_ClientCertInfo_StoreName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ctrl_ClientCertInfo_StoreName.FormattingEnabled = true;
            this.Ctrl_ClientCertInfo_StoreName.Location = new System.Drawing.Point(3, 17);
            this.Ctrl_ClientCertInfo_StoreName.Name = "Ctrl_ClientCertInfo_StoreName";
            this.Ctrl_ClientCertInfo_StoreName.Size = new System.Drawing.Size(139, 20);
            this.Ctrl_ClientCertInfo_StoreName.TabIndex = 6;
            // 
            // gb_StoreLocation
            // 
            this.gb_StoreLocation.Controls.Add(this.Ctrl_ClientCertInfo_StoreLocation);
            this.gb_StoreLocation.Location = new System.Drawing.Point(171, 13);
            this.gb_StoreLocation.Name = "gb_StoreLocation";
            this.gb_StoreLocation.Size = new System.Drawing.Size(139, 40);
            this.gb_StoreLocation.TabIndex = 26;
            this.gb_StoreLocation.TabStop = false;
            this.gb_StoreLocation.Text = "StoreLocation";
            // 
            // Ctrl_ClientCertInfo_StoreLocation
            // 
            this.Ctrl_ClientCertInfo_StoreLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ctrl_ClientCertInfo_StoreLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ctrl_ClientCertInfo_StoreLocation.FormattingEnabled = true;
            this.Ctrl_ClientCertInfo_StoreLocation.Location = new System.Drawing.Point(3, 17);
            this.Ctrl_ClientCertInfo_StoreLocation.Name = "Ctrl_ClientCertInfo_StoreLocation";
            this.Ctrl_ClientCertInfo_StoreLocation.Size = new System.Drawing.Size(133, 20);
            this.Ctrl_ClientCertInfo_StoreLocation.TabIndex = 7;
            // 
            // gb_FindType
            // 
            this.gb_FindType.Controls.Add(this.Ctrl_ClientCertInfo_FindType);
            this.gb_FindType.Location = new System.Drawing.Point(333, 13);
            this.gb_FindType.Name = "gb_FindType";
            this.gb_FindType.Size = new System.Drawing.Size(235, 40);
            this.gb_FindType.TabIndex = 26;
            this.gb_FindType.TabStop = false;
            this.gb_FindType.Text = "FindType";
            // 
            // Ctrl_ClientCertInfo_FindType
            // 
            this.Ctrl_ClientCertInfo_FindType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ctrl_ClientCertInfo_FindType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ctrl_ClientCertInfo_FindType.FormattingEnabled = true;
            this.Ctrl_ClientCertInfo_FindType.Location = new System.Drawing.Point(3, 17);
            this.Ctrl_ClientCertInfo_FindType.Name = "Ctrl_ClientCertInfo_FindType";
            this.Ctrl_ClientCertInfo_FindType.Size = new System.Drawing.Size(229, 20);
            this.Ctrl_ClientCertInfo_FindType.TabIndex = 8;
            // 
            // gb_FindValue
            // 
            this.gb_FindValue.Controls.Add(this.ctrl_ClientCertInfo_FindValue);
            this.gb_FindValue.Location = new System.Drawing.Point(593, 13);
            this.gb_FindValue.Name = "gb_FindValue";
            this.gb_FindValue.Size = new System.Drawing.Size(294, 40);
            this.gb_FindValue.TabIndex = 26;
            this.gb_FindValue.TabStop = false;
            this.gb_FindValue.Text = "FindValue";
            // 
            // ctrl_ClientCertInfo_FindValue
            // 
            this.ctrl_ClientCertInfo_FindValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_ClientCertInfo_FindValue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrl_ClientCertInfo_FindValue.Location = new System.Drawing.Point(3, 17);
            this.ctrl_ClientCertInfo_FindValue.Name = "ctrl_ClientCertInfo_FindValue";
            this.ctrl_ClientCertInfo_FindValue.Size = new System.Drawing.Size(288, 21);
            this.ctrl_ClientCertInfo_FindValue.TabIndex = 9;
            // 
            // btn_Validate
            // 
            this.btn_Validate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Validate.Location = new System.Drawing.Point(929, 27);
            this.btn_Validate.Name = "btn_Validate";
            this.btn_Validate.Size = new System.Drawing.Size(67, 23);
            this.btn_Validate.TabIndex = 10;
            this.btn_Validate.Text = "Validate";
            this.btn_Validate.UseVisualStyleBackColor = true;
            this.btn_Validate.Click += new System.EventHandler(this.btn_Validate_Click);
            // 
            // gb_Credential
            // 
            this.gb_Credential.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_Credential.Controls.Add(this.pb_LookupPassword);
            this.gb_Credential.Controls.Add(this.label6);
            this.gb_Credential.Controls.Add(this.ctrl_CredentialInfo_UserName);
            this.gb_Credential.Controls.Add(this.lbCredentialDomain);
            this.gb_Credential.Controls.Add(this.ctrl_CredentialInfo_Domain);
            this.gb_Credential.Controls.Add(this.lbCredentialPassword);
            this.gb_Credential.Controls.Add(this.ctrl_CredentialInfo_Password);
            this.gb_Credential.Location = new System.Drawing.Point(19, 434);
            this.gb_Credential.Name = "gb_Credential";
            this.gb_Credential.Size = new System.Drawing.Size(889, 41);
            this.gb_Credential.TabIndex = 26;
            this.gb_Credential.TabStop = false;
            this.gb_Credential.Text = "Credential";
            // 
            // pb_LookupPassword
            // 
            this.pb_LookupPassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_LookupPassword.Image = ((System.Drawing.Image)(resources.GetObject("pb_LookupPassword.Image")));
            this.pb_LookupPassword.Location = new System.Drawing.Point(526, 13);
            this.pb_LookupPassword.Margin = new System.Windows.Forms.Padding(0);
            this.pb_LookupPassword.Name = "pb_LookupPassword";
            this.pb_LookupPassword.Size = new System.Drawing.Size(27, 20);
            this.pb_LookupPassword.TabIndex = 22;
            this.pb_LookupPassword.TabStop = false;
            this.pb_LookupPassword.Click += new System.EventHandler(this.pb_LookupPassword_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(17, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "UserName:";
            // 
            // ctrl_CredentialInfo_UserName
            // 
            this.ctrl_CredentialInfo_UserName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrl_CredentialInfo_UserName.Location = new System.Drawing.Point(82, 14);
            this.ctrl_CredentialInfo_UserName.Name = "ctrl_CredentialInfo_UserName";
            this.ctrl_CredentialInfo_UserName.Size = new System.Drawing.Size(180, 21);
            this.ctrl_CredentialInfo_UserName.TabIndex = 11;
            // 
            // lbCredentialDomain
            // 
            this.lbCredentialDomain.AutoSize = true;
            this.lbCredentialDomain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCredentialDomain.Location = new System.Drawing.Point(571, 17);
            this.lbCredentialDomain.Name = "lbCredentialDomain";
            this.lbCredentialDomain.Size = new System.Drawing.Size(47, 12);
            this.lbCredentialDomain.TabIndex = 11;
            this.lbCredentialDomain.Text = "Domain:";
            // 
            // ctrl_CredentialInfo_Domain
            // 
            this.ctrl_CredentialInfo_Domain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrl_CredentialInfo_Domain.Location = new System.Drawing.Point(624, 14);
            this.ctrl_CredentialInfo_Domain.Name = "ctrl_CredentialInfo_Domain";
            this.ctrl_CredentialInfo_Domain.Size = new System.Drawing.Size(166, 21);
            this.ctrl_CredentialInfo_Domain.TabIndex = 13;
            // 
            // lbCredentialPassword
            // 
            this.lbCredentialPassword.AutoSize = true;
            this.lbCredentialPassword.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCredentialPassword.Location = new System.Drawing.Point(296, 17);
            this.lbCredentialPassword.Name = "lbCredentialPassword";
            this.lbCredentialPassword.Size = new System.Drawing.Size(59, 12);
            this.lbCredentialPassword.TabIndex = 5;
            this.lbCredentialPassword.Text = "Password:";
            // 
            // ctrl_CredentialInfo_Password
            // 
            this.ctrl_CredentialInfo_Password.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrl_CredentialInfo_Password.Location = new System.Drawing.Point(358, 14);
            this.ctrl_CredentialInfo_Password.Name = "ctrl_CredentialInfo_Password";
            this.ctrl_CredentialInfo_Password.PasswordChar = '*';
            this.ctrl_CredentialInfo_Password.Size = new System.Drawing.Size(170, 21);
            this.ctrl_CredentialInfo_Password.TabIndex = 12;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.ctrl_RequestUrl);
            this.groupBox2.Location = new System.Drawing.Point(19, 125);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1508, 60);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "RequestUrl";
            // 
            // ctrl_RequestUrl
            // 
            this.ctrl_RequestUrl.DetectUrls = false;
            this.ctrl_RequestUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_RequestUrl.Location = new System.Drawing.Point(3, 17);
            this.ctrl_RequestUrl.Name = "ctrl_RequestUrl";
            this.ctrl_RequestUrl.Size = new System.Drawing.Size(1502, 40);
            this.ctrl_RequestUrl.TabIndex = 4;
            this.ctrl_RequestUrl.Text = "";
            this.ctrl_RequestUrl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_RequestUrl_MouseDoubleClick);
            // 
            // gb_Remarks
            // 
            this.gb_Remarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_Remarks.Controls.Add(this.ctrl_Remarks);
            this.gb_Remarks.Location = new System.Drawing.Point(19, 481);
            this.gb_Remarks.Name = "gb_Remarks";
            this.gb_Remarks.Size = new System.Drawing.Size(1510, 129);
            this.gb_Remarks.TabIndex = 26;
            this.gb_Remarks.TabStop = false;
            this.gb_Remarks.Text = "Remarks";
            // 
            // ctrl_Remarks
            // 
            this.ctrl_Remarks.DetectUrls = false;
            this.ctrl_Remarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_Remarks.Location = new System.Drawing.Point(3, 17);
            this.ctrl_Remarks.Name = "ctrl_Remarks";
            this.ctrl_Remarks.Size = new System.Drawing.Size(1504, 109);
            this.ctrl_Remarks.TabIndex = 18;
            this.ctrl_Remarks.Text = "";
            this.ctrl_Remarks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_Remarks_MouseDoubleClick);
            // 
            // gb_RequestParameters
            // 
            this.gb_RequestParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_RequestParameters.Controls.Add(this.ctrl_RequestParameters);
            this.gb_RequestParameters.Location = new System.Drawing.Point(19, 201);
            this.gb_RequestParameters.Name = "gb_RequestParameters";
            this.gb_RequestParameters.Size = new System.Drawing.Size(1507, 157);
            this.gb_RequestParameters.TabIndex = 26;
            this.gb_RequestParameters.TabStop = false;
            this.gb_RequestParameters.Text = "RequestParameters";
            // 
            // ctrl_RequestParameters
            // 
            this.ctrl_RequestParameters.DetectUrls = false;
            this.ctrl_RequestParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_RequestParameters.Location = new System.Drawing.Point(3, 17);
            this.ctrl_RequestParameters.Name = "ctrl_RequestParameters";
            this.ctrl_RequestParameters.Size = new System.Drawing.Size(1501, 137);
            this.ctrl_RequestParameters.TabIndex = 5;
            this.ctrl_RequestParameters.Text = "";
            this.ctrl_RequestParameters.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_RequestParameters_MouseDoubleClick);
            // 
            // gb_RequestContentType
            // 
            this.gb_RequestContentType.Controls.Add(this.ctrl_RequestContentType);
            this.gb_RequestContentType.Location = new System.Drawing.Point(135, 13);
            this.gb_RequestContentType.Name = "gb_RequestContentType";
            this.gb_RequestContentType.Size = new System.Drawing.Size(259, 40);
            this.gb_RequestContentType.TabIndex = 26;
            this.gb_RequestContentType.TabStop = false;
            this.gb_RequestContentType.Text = "RequestContentType";
            // 
            // ctrl_RequestContentType
            // 
            this.ctrl_RequestContentType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_RequestContentType.FormattingEnabled = true;
            this.ctrl_RequestContentType.Items.AddRange(new object[] {
            "GET",
            "HEAD",
            "POST",
            "PUT",
            "DELETE",
            "TRACE",
            "OPTIONS",
            "CONNECT"});
            this.ctrl_RequestContentType.Location = new System.Drawing.Point(3, 17);
            this.ctrl_RequestContentType.Name = "ctrl_RequestContentType";
            this.ctrl_RequestContentType.Size = new System.Drawing.Size(253, 20);
            this.ctrl_RequestContentType.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ctrl_CategoryName);
            this.groupBox4.Location = new System.Drawing.Point(599, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(169, 40);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "CategoryName";
            // 
            // ctrl_CategoryName
            // 
            this.ctrl_CategoryName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_CategoryName.Location = new System.Drawing.Point(3, 17);
            this.ctrl_CategoryName.Name = "ctrl_CategoryName";
            this.ctrl_CategoryName.Size = new System.Drawing.Size(163, 21);
            this.ctrl_CategoryName.TabIndex = 15;
            this.ctrl_CategoryName.TextChanged += new System.EventHandler(this.ctrl_CategoryName_TextChanged);
            this.ctrl_CategoryName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_CategoryName_MouseDoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ctrl_Name);
            this.groupBox3.Location = new System.Drawing.Point(412, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(181, 40);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ConfigurationName";
            // 
            // ctrl_Name
            // 
            this.ctrl_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_Name.Location = new System.Drawing.Point(3, 17);
            this.ctrl_Name.Name = "ctrl_Name";
            this.ctrl_Name.Size = new System.Drawing.Size(175, 21);
            this.ctrl_Name.TabIndex = 14;
            this.ctrl_Name.TextChanged += new System.EventHandler(this.ctrl_Name_TextChanged);
            // 
            // gb_RequestMethod
            // 
            this.gb_RequestMethod.Controls.Add(this.ctrl_RequestMethod);
            this.gb_RequestMethod.Location = new System.Drawing.Point(19, 13);
            this.gb_RequestMethod.Name = "gb_RequestMethod";
            this.gb_RequestMethod.Size = new System.Drawing.Size(101, 40);
            this.gb_RequestMethod.TabIndex = 26;
            this.gb_RequestMethod.TabStop = false;
            this.gb_RequestMethod.Text = "RequestMethod";
            // 
            // ctrl_RequestMethod
            // 
            this.ctrl_RequestMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_RequestMethod.FormattingEnabled = true;
            this.ctrl_RequestMethod.Items.AddRange(new object[] {
            "GET",
            "HEAD",
            "POST",
            "PUT",
            "PATCH",
            "DELETE",
            "TRACE",
            "OPTIONS",
            "CONNECT"});
            this.ctrl_RequestMethod.Location = new System.Drawing.Point(3, 17);
            this.ctrl_RequestMethod.Name = "ctrl_RequestMethod";
            this.ctrl_RequestMethod.Size = new System.Drawing.Size(95, 20);
            this.ctrl_RequestMethod.TabIndex = 1;
            // 
            // gb_Response
            // 
            this.gb_Response.Controls.Add(this.panel_Response);
            this.gb_Response.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Response.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb_Response.Location = new System.Drawing.Point(0, 0);
            this.gb_Response.Name = "gb_Response";
            this.gb_Response.Size = new System.Drawing.Size(1543, 333);
            this.gb_Response.TabIndex = 24;
            this.gb_Response.TabStop = false;
            this.gb_Response.Text = " Resonse";
            // 
            // panel_Response
            // 
            this.panel_Response.Controls.Add(this.ctrl_ResponseString);
            this.panel_Response.Controls.Add(this.ctrl_ResponseHeaders);
            this.panel_Response.Controls.Add(this.tb_HistoryRemarks);
            this.panel_Response.Controls.Add(this.ctrl_TotalExecutionTime);
            this.panel_Response.Controls.Add(this.checkBox_AutoSaveHistory);
            this.panel_Response.Controls.Add(this.label10);
            this.panel_Response.Controls.Add(this.label8);
            this.panel_Response.Controls.Add(this.checkBox_SaveRemoteServerCert);
            this.panel_Response.Controls.Add(this.label12);
            this.panel_Response.Controls.Add(this.label11);
            this.panel_Response.Controls.Add(this.label13);
            this.panel_Response.Controls.Add(this.btnClearResponse);
            this.panel_Response.Controls.Add(this.lb_ResponseStatus);
            this.panel_Response.Controls.Add(this.btn_AddHistory);
            this.panel_Response.Controls.Add(this.ctrl_HttpVersion);
            this.panel_Response.Controls.Add(this.ctrl_Status);
            this.panel_Response.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Response.Location = new System.Drawing.Point(3, 17);
            this.panel_Response.Name = "panel_Response";
            this.panel_Response.Size = new System.Drawing.Size(1537, 313);
            this.panel_Response.TabIndex = 0;
            // 
            // ctrl_ResponseString
            // 
            this.ctrl_ResponseString.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_ResponseString.Location = new System.Drawing.Point(549, 31);
            this.ctrl_ResponseString.Name = "ctrl_ResponseString";
            this.ctrl_ResponseString.ReadOnly = true;
            this.ctrl_ResponseString.Size = new System.Drawing.Size(976, 278);
            this.ctrl_ResponseString.TabIndex = 36;
            this.ctrl_ResponseString.Text = "";
            this.ctrl_ResponseString.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_ResponseBody_MouseDoubleClick);
            // 
            // ctrl_ResponseHeaders
            // 
            this.ctrl_ResponseHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrl_ResponseHeaders.Location = new System.Drawing.Point(96, 31);
            this.ctrl_ResponseHeaders.Name = "ctrl_ResponseHeaders";
            this.ctrl_ResponseHeaders.ReadOnly = true;
            this.ctrl_ResponseHeaders.Size = new System.Drawing.Size(404, 278);
            this.ctrl_ResponseHeaders.TabIndex = 37;
            this.ctrl_ResponseHeaders.Text = "";
            // 
            // tb_HistoryRemarks
            // 
            this.tb_HistoryRemarks.Location = new System.Drawing.Point(1067, 7);
            this.tb_HistoryRemarks.Name = "tb_HistoryRemarks";
            this.tb_HistoryRemarks.Size = new System.Drawing.Size(150, 21);
            this.tb_HistoryRemarks.TabIndex = 23;
            // 
            // ctrl_TotalExecutionTime
            // 
            this.ctrl_TotalExecutionTime.Location = new System.Drawing.Point(388, 5);
            this.ctrl_TotalExecutionTime.Name = "ctrl_TotalExecutionTime";
            this.ctrl_TotalExecutionTime.ReadOnly = true;
            this.ctrl_TotalExecutionTime.Size = new System.Drawing.Size(84, 21);
            this.ctrl_TotalExecutionTime.TabIndex = 35;
            // 
            // checkBox_AutoSaveHistory
            // 
            this.checkBox_AutoSaveHistory.AutoSize = true;
            this.checkBox_AutoSaveHistory.Location = new System.Drawing.Point(843, 8);
            this.checkBox_AutoSaveHistory.Name = "checkBox_AutoSaveHistory";
            this.checkBox_AutoSaveHistory.Size = new System.Drawing.Size(126, 16);
            this.checkBox_AutoSaveHistory.TabIndex = 21;
            this.checkBox_AutoSaveHistory.Text = "Auto Save History";
            this.checkBox_AutoSaveHistory.UseVisualStyleBackColor = true;
            this.checkBox_AutoSaveHistory.CheckedChanged += new System.EventHandler(this.checkBox_AutoSaveHistory_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(473, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 27;
            this.label10.Text = "(ms)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(307, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 12);
            this.label8.TabIndex = 28;
            this.label8.Text = "Totol Time:";
            // 
            // checkBox_SaveRemoteServerCert
            // 
            this.checkBox_SaveRemoteServerCert.AutoSize = true;
            this.checkBox_SaveRemoteServerCert.Location = new System.Drawing.Point(669, 9);
            this.checkBox_SaveRemoteServerCert.Name = "checkBox_SaveRemoteServerCert";
            this.checkBox_SaveRemoteServerCert.Size = new System.Drawing.Size(168, 16);
            this.checkBox_SaveRemoteServerCert.TabIndex = 21;
            this.checkBox_SaveRemoteServerCert.Text = "Save Remote Server Certs";
            this.checkBox_SaveRemoteServerCert.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(506, 53);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 12);
            this.label12.TabIndex = 29;
            this.label12.Text = "Body:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(12, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 30;
            this.label11.Text = "Headers:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(13, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 12);
            this.label13.TabIndex = 31;
            this.label13.Text = "Http Version:";
            // 
            // btnClearResponse
            // 
            this.btnClearResponse.Location = new System.Drawing.Point(550, 6);
            this.btnClearResponse.Name = "btnClearResponse";
            this.btnClearResponse.Size = new System.Drawing.Size(113, 21);
            this.btnClearResponse.TabIndex = 20;
            this.btnClearResponse.Text = "Clear Response";
            this.btnClearResponse.UseVisualStyleBackColor = true;
            this.btnClearResponse.Click += new System.EventHandler(this.btnClearResponse_Click);
            // 
            // lb_ResponseStatus
            // 
            this.lb_ResponseStatus.AutoSize = true;
            this.lb_ResponseStatus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_ResponseStatus.Location = new System.Drawing.Point(161, 7);
            this.lb_ResponseStatus.Name = "lb_ResponseStatus";
            this.lb_ResponseStatus.Size = new System.Drawing.Size(47, 12);
            this.lb_ResponseStatus.TabIndex = 32;
            this.lb_ResponseStatus.Text = "Status:";
            // 
            // btn_AddHistory
            // 
            this.btn_AddHistory.Location = new System.Drawing.Point(973, 6);
            this.btn_AddHistory.Name = "btn_AddHistory";
            this.btn_AddHistory.Size = new System.Drawing.Size(88, 21);
            this.btn_AddHistory.TabIndex = 20;
            this.btn_AddHistory.Text = "Add History";
            this.btn_AddHistory.UseVisualStyleBackColor = true;
            this.btn_AddHistory.Click += new System.EventHandler(this.btn_AddHistory_Click);
            // 
            // ctrl_HttpVersion
            // 
            this.ctrl_HttpVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrl_HttpVersion.Location = new System.Drawing.Point(96, 5);
            this.ctrl_HttpVersion.Name = "ctrl_HttpVersion";
            this.ctrl_HttpVersion.ReadOnly = true;
            this.ctrl_HttpVersion.Size = new System.Drawing.Size(54, 21);
            this.ctrl_HttpVersion.TabIndex = 33;
            // 
            // ctrl_Status
            // 
            this.ctrl_Status.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrl_Status.Location = new System.Drawing.Point(207, 5);
            this.ctrl_Status.Name = "ctrl_Status";
            this.ctrl_Status.ReadOnly = true;
            this.ctrl_Status.Size = new System.Drawing.Size(80, 21);
            this.ctrl_Status.TabIndex = 34;
            // 
            // HttpRequestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1543, 955);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "HttpRequestForm";
            this.Text = "HttpRequestClient";
            this.Activated += new System.EventHandler(this.HttpRequestForm_Activated);
            this.Deactivate += new System.EventHandler(this.HttpRequestForm_Deactivate);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel_Request.ResumeLayout(false);
            this.gb_RequestHeaders.ResumeLayout(false);
            this.gb_ClientCertInfo.ResumeLayout(false);
            this.gb_StoreName.ResumeLayout(false);
            this.gb_StoreLocation.ResumeLayout(false);
            this.gb_FindType.ResumeLayout(false);
            this.gb_FindValue.ResumeLayout(false);
            this.gb_FindValue.PerformLayout();
            this.gb_Credential.ResumeLayout(false);
            this.gb_Credential.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_LookupPassword)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.gb_Remarks.ResumeLayout(false);
            this.gb_RequestParameters.ResumeLayout(false);
            this.gb_RequestContentType.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gb_RequestMethod.ResumeLayout(false);
            this.gb_Response.ResumeLayout(false);
            this.panel_Response.ResumeLayout(false);
            this.panel_Response.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
