/*
 * Drives the configuration editor on the request form and the browse and search panels of the
 * filter form through FormDriver. Each test fills named controls, clicks buttons, then checks two
 * things: the request nodes written to the XML file that Const points at, and the radio buttons in
 * the filter form's flow panels. Message boxes are answered and their texts collected by Dialogs.
 * Each test relies on its fresh copy of the configuration file holding no requests, because one
 * save must leave exactly one node.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Sunny.HttpRequestClientManager;
using Sunny.HttpRequestClientManager.Helper;
using Sunny.HttpRequestClientManager.HttpRequest;
using Sunny.HttpRequestClientManager.UI;
using Xunit;

namespace Tests
{
    public class ConfigurationTests : FormDriver
    {
        /// <summary>
        /// The user name box gets "user" only when a password is given, so an empty password leaves
        /// both credential boxes empty. Controls not named here keep whatever they held before.
        /// </summary>
        private void Fill(string name, string category, string url, string method = "GET", string password = "")
        {
            Request<TextBox>("ctrl_Name").Text = name;
            Request<TextBox>("ctrl_CategoryName").Text = category;
            Request<RichTextBox>("ctrl_RequestUrl").Text = url;
            Request<ComboBox>("ctrl_RequestMethod").Text = method;
            Request<TextBox>("ctrl_CredentialInfo_UserName").Text = password == "" ? "" : "user";
            Request<TextBox>("ctrl_CredentialInfo_Password").Text = password;
        }

        /// <summary>
        /// Reads the file from disk on every call and takes the path from Const at that moment.
        /// Each assertion therefore sees what the last save wrote, and follows any swap of the
        /// path.
        /// </summary>
        private XmlNodeList SavedRequests()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Const.WebRequestConfigFileFullPath);
            return doc.SelectNodes("/HttpRequestConfigure/HttpRequestInfos/HttpRequestInfo");
        }

        /// <summary>
        /// Texts come back in the panel's control order, so comparing against a sorted array also
        /// checks the order the form lists them in.
        /// </summary>
        private string[] Listed(string panelName)
        {
            return Find<FlowLayoutPanel>(FilterForm, panelName).Controls.Cast<RadioButton>().Select(r => r.Text).ToArray();
        }

        /// <summary>
        /// Single throws when no button, or more than one, carries the text. Setting Checked stands
        /// in for a user's click.
        /// </summary>
        private void Choose(string panelName, string text)
        {
            Find<FlowLayoutPanel>(FilterForm, panelName).Controls.Cast<RadioButton>().Single(r => r.Text == text).Checked = true;
        }

        [Fact]
        public void Save_AddsThenUpdatesInPlaceWithEncryptedPassword_AndRequiresName()
        {
            // The password goes through the encrypted path. Headers and the store name check that
            // fields beyond the basics are saved too.
            Fill("Create", "Orders", "http://127.0.0.1/orders", "POST", "secret");
            Request<RichTextBox>("ctrl_RequestHeaders").Text = "Accept: text/plain";
            Request<ComboBox>("Ctrl_ClientCertInfo_StoreName").Text = "My";
            Click("btn_SaveConfiguration");
            XmlNode saved = SavedRequests().Cast<XmlNode>().Single();
            Assert.Equal("Create", saved["Name"].InnerText);
            Assert.Equal("POST", saved["RequestMethod"].InnerText);
            Assert.Equal("Accept: text/plain", saved["RequestHeaders"].InnerText);
            Assert.Equal("My", saved["ClientCertInfo"]["StoreName"].InnerText);
            // The stored text must differ from the typed password yet decrypt back to it with
            // TripleDES_Decrypt.
            string stored = saved["CredentialInfo"]["Password"].InnerText;
            Assert.NotEqual("secret", stored);
            Assert.Equal("secret", HttpWebRequestHelper.TripleDES_Decrypt(stored));
            Assert.Equal(new[] { "Orders" }, Listed("flp_CategoryList"));

            // Same name and category with a new URL: the node must be replaced in place, so Single
            // still finds exactly one.
            Request<RichTextBox>("ctrl_RequestUrl").Text = "http://127.0.0.1/orders/v2";
            Click("btn_SaveConfiguration");
            Assert.Equal("http://127.0.0.1/orders/v2", SavedRequests().Cast<XmlNode>().Single()["RequestUrl"].InnerText);

            Fill("", "Orders", "http://127.0.0.1/x");
            // The expected message ends with a newline. The unchanged count below proves the
            // rejected save wrote nothing.
            Assert.Equal(new[] { "Name is required" + Environment.NewLine }, Dialogs(() => Click("btn_SaveConfiguration")));
            Assert.Equal(1, SavedRequests().Count);
        }

        [Fact]
        public void Delete_ConfirmsThenRemoves_AndNeedsNameAndCategory()
        {
            Fill("Create", "Orders", "http://127.0.0.1/orders");
            Click("btn_SaveConfiguration");

            // A single space counts as a missing name, not just an empty box.
            Request<TextBox>("ctrl_Name").Text = " ";
            Assert.Equal(new[] { "Please fill the configuration name." }, Dialogs(() => Click("btn_DelConfiguration")));
            Request<TextBox>("ctrl_Name").Text = "Create";
            Request<TextBox>("ctrl_CategoryName").Text = "";
            Assert.Equal(new[] { "Please fill the configuration category name." }, Dialogs(() => Click("btn_DelConfiguration")));

            Request<TextBox>("ctrl_CategoryName").Text = "Orders";
            // Answering Cancel to the confirmation must leave the saved request untouched. The
            // next click answers OK by default.
            Dialogs(() => Click("btn_DelConfiguration"), DialogResult.Cancel);
            Assert.Equal(1, SavedRequests().Count);
            Assert.Single(Dialogs(() => Click("btn_DelConfiguration")));
            Assert.Equal(0, SavedRequests().Count);
            // Deleting the only request of a category also drops the category from the list.
            Assert.Empty(Listed("flp_CategoryList"));
        }

        [Fact]
        public void BrowseAndSearch_ListsCategoriesAndNamesAndLoadsTheRequest()
        {
            Fill("Login", "Users", "http://127.0.0.1/login", "POST", "pw");
            Click("btn_SaveConfiguration");
            Fill("List", "Orders", "http://127.0.0.1/orders");
            Click("btn_SaveConfiguration");
            Fill("Create", "Orders", "http://127.0.0.1/orders", "POST");
            Click("btn_SaveConfiguration");
            // Blanking the fields makes sure the values asserted after choosing Login come from
            // the loaded entry, not from leftovers.
            Fill("", "", "");
            // Two requests in Orders still give one entry, and categories come back sorted.
            Assert.Equal(new[] { "Orders", "Users" }, Listed("flp_CategoryList"));

            Choose("flp_CategoryList", "Orders");
            Assert.Equal(new[] { "Create", "List" }, Listed("flp_ConfigurationList"));
            Choose("flp_CategoryList", "Users");
            Choose("flp_ConfigurationList", "Login");
            Assert.Equal("Login", Request<TextBox>("ctrl_Name").Text);
            Assert.Equal("http://127.0.0.1/login", Request<RichTextBox>("ctrl_RequestUrl").Text);
            Assert.Equal("pw", Request<TextBox>("ctrl_CredentialInfo_Password").Text);

            // The first search word filters categories and the second filters names. A key=value
            // word filters on that field.
            TextBox search = Find<TextBox>(FilterForm, "tb_Search");
            search.Text = "Ord";
            Assert.Equal(new[] { "Orders" }, Listed("flp_CategoryList"));
            search.Text = "Orders Lis";
            Choose("flp_CategoryList", "Orders");
            Assert.Equal(new[] { "List" }, Listed("flp_ConfigurationList"));
            search.Text = "Orders C RequestMethod=POST";
            Choose("flp_CategoryList", "Orders");
            Assert.Equal(new[] { "Create" }, Listed("flp_ConfigurationList"));
            // The buttons shown now are kept so the next search can be checked for rebuilding the
            // panels and disposing the old buttons.
            RadioButton shownCategory = Find<FlowLayoutPanel>(FilterForm, "flp_CategoryList").Controls.Cast<RadioButton>().First();
            RadioButton shownName = Find<FlowLayoutPanel>(FilterForm, "flp_ConfigurationList").Controls.Cast<RadioButton>().First();
            // With these repeated and extra key words the test still expects only Create under
            // Orders.
            search.Text = "Orders C RequestMethod=GET RequestMethod=POST Name=L";
            Assert.True(shownCategory.IsDisposed && shownName.IsDisposed);
            Choose("flp_CategoryList", "Orders");
            Assert.Equal(new[] { "Create" }, Listed("flp_ConfigurationList"));
            // Empty because no request in a category matching O passes both L and POST: List is
            // GET and Create has no L.
            search.Text = "O L RequestMethod=POST";
            Assert.Empty(Listed("flp_CategoryList"));

            // A double-click on the search box opens a popup that shows
            // Const.SearchStringExamples.
            DoubleClick(search);
            Assert.Equal(Const.SearchStringExamples, Find<RichTextBox>(OpenForms<PopupMessage>().Single(), "richTB_Message").Text);
        }

        [Fact]
        public void BrowseAnotherFile_DoubleClickOnTheCategoryListOpensItAndListsItsCategories()
        {
            // A second file is made by copying the empty one, then saving into it while Const
            // points at the copy.
            string other = Path.Combine(TempDir, "other.xml");
            File.Copy(Const.WebRequestConfigFileFullPath, other);
            Const.WebRequestConfigFileFullPath = other;
            Fill("Ping", "Health", "http://127.0.0.1/ping");
            Click("btn_SaveConfiguration");
            // Pointing back at the untouched file and reloading must leave the category list
            // empty.
            Const.WebRequestConfigFileFullPath = Path.Combine(TempDir, "WebRequestInfo.xml");
            FilterForm.LoadConfigurationCategoryNodes();
            Assert.Empty(Listed("flp_CategoryList"));

            // The file dialog runs modally inside the double-click, so a timer is started first.
            // Every 100 ms it checks for a form of type DialogForm. Once one appears, it stops
            // itself, types the path into the dialog's private file name box and presses the open
            // button.
            OpenFileDialog dialog = Field<OpenFileDialog>(FilterForm, "openFileDialog1");
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    if (!Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "DialogForm"))
                        return;
                    timer.Stop();
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = other;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                };
                timer.Start();
                DoubleClick(Find<FlowLayoutPanel>(FilterForm, "flp_CategoryList"));
            }
            Assert.Equal(other, Const.WebRequestConfigFileFullPath);
            Assert.Equal(new[] { "Health" }, Listed("flp_CategoryList"));
        }

        [Fact]
        public void CategoryRemarks_SavedAddedOrUpdatedAndShownOnReopen()
        {
            Request<TextBox>("ctrl_CategoryName").Text = "Orders";
            // The first pass adds the remarks and the second updates them. Each popup is closed so
            // that OpenForms finds a single one next time.
            for (int i = 1; i <= 2; i++)
            {
                DoubleClick(Request<TextBox>("ctrl_CategoryName"));
                PopupCategory popup = OpenForms<PopupCategory>().Single();
                Find<RichTextBox>(popup, "richTB_Message").Text = "remarks " + i;
                Find<Button>(popup, "btnSave").PerformClick();
                popup.Close();
            }
            DoubleClick(Request<TextBox>("ctrl_CategoryName"));
            Assert.Equal("remarks 2", Find<RichTextBox>(OpenForms<PopupCategory>().Single(), "richTB_Message").Text);
            XmlDocument doc = new XmlDocument();
            doc.Load(Const.WebRequestConfigFileFullPath);
            // One CategoryInfo node proves the second save replaced the first instead of adding
            // another.
            Assert.Equal(1, doc.SelectNodes("//CategoryInfo").Count);
        }
    }
}
