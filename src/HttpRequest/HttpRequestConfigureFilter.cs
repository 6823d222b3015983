/*
 * Lets the user browse request configurations stored in an XML file. The search box text is parsed
 * into a category, a name and Key=Value terms, turned into an XPath filter, and used to list
 * matching category names as radio buttons. Checking a category lists that category's
 * configuration names. Checking a name deserializes that configuration, decrypts its stored
 * password and passes it to the owning request form's DisplayUI. The selected category and name
 * live in public fields shared by the handlers, and SetHttpRequestForm must be called before a
 * name is checked or the search box is double-clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sunny.Lib;
using Sunny.Lib.Xml;
using Sunny.HttpRequestClientManager.Helper;
using System.Windows.Forms;
using System.ComponentModel;

namespace Sunny.HttpRequestClientManager.HttpRequest
{
    public class HttpRequestConfigureFilter : DockForm
    {
        private SplitContainer split_CategoryConfigurationList;
        private TextBox tb_Search;
        private GroupBox gb_CategoryList;
        private GroupBox gb_ConfigurationList;
        private FlowLayoutPanel flp_CategoryList;
        private FlowLayoutPanel flp_ConfigurationList;
        private OpenFileDialog openFileDialog1;

        #region variable

        /// <summary>
        /// Set by the category radio handler and used as the category in both the
        /// configuration-name query and the configuration lookup.
        /// </summary>
        public String SelectedCategoryName = String.Empty;
        public String SelectedConfigurationName = String.Empty;

        /// <summary>
        /// Null until SetHttpRequestForm runs. The category pre-selection checks for null, but the
        /// other handlers use it directly.
        /// </summary>
        private HttpRequestForm _requestForm = null;
        private PopupMessage searchHelpPopupWindow = null;

        #endregion

        private System.ComponentModel.IContainer components = null;

        public HttpRequestConfigureFilter()
        {
            InitializeComponent();
            // Runs before SetHttpRequestForm can be called, so this first load never pre-checks a
            // category.
            LoadConfigurationCategoryNodes();
        }

        public void SetHttpRequestForm(HttpRequestForm requestForm)
        {
            _requestForm = requestForm;
        }

        public void LoadConfigurationCategoryNodes()
        {
           

            String searchString = tb_Search.Text.Trim();


            // Children are copied into a list before disposing, because disposing a control
            // removes it from its parent's collection while it is being enumerated; Clear alone
            // removes controls without disposing them. The configuration list is emptied too,
            // since it belonged to the previous category choice.
            flp_CategoryList.Controls.Cast<Control>().ToList().ForEach(c => c.Dispose());
            flp_CategoryList.Controls.Clear();
            flp_ConfigurationList.Controls.Cast<Control>().ToList().ForEach(c => c.Dispose());
            flp_ConfigurationList.Controls.Clear();
            String xPathString = String.Empty;
            String categoryName = String.Empty;
            String name = String.Empty;
            Dictionary<String, String> others = new Dictionary<string, string>();
            // others is filled with any Key=Value terms, then reused as the filter set, so
            // category and name go into the same dictionary and replace a term of the same key.
            ParseSearchString(searchString, ref categoryName, ref name, ref others);
            Dictionary<String, String> filters = others;
            if (!String.IsNullOrEmpty(categoryName))
                filters[HttpRequestInfo.CategoryName_String] = categoryName;
            if (!String.IsNullOrEmpty(name))
                filters[HttpRequestInfo.Name_String] = name;

            // Here the search box's category goes into the filter itself and the flag is true. The
            // name query passes false and takes its category from SelectedCategoryName instead.
            String xPathFilter = HttpRequestInfo.GetXPathFilterString(filters, true);

            xPathString = String.Format(HttpRequestInfo.XPath_GetCategoryName_ByFilters, xPathFilter);

            // Reads whatever Const.WebRequestConfigFileFullPath holds now, which
            // OpenHttpRequestFile can change at run time. A null result leaves both lists empty.
            var categoryNameList = XMLHelperUtility.GetSpecialNodeValues(xPathString, Const.WebRequestConfigFileFullPath);
            if (categoryNameList != null)
            {
                // Duplicates are removed before sorting, so a result of B, A, B gives one button
                // each for A and B.
                categoryNameList = categoryNameList.Distinct().ToList();
                categoryNameList.Sort();

                int i = 0;
                foreach (String str in categoryNameList)
                {
                    RadioButton rbtn = new RadioButton();
                    rbtn.Text = str;
                    rbtn.AutoSize = true;
                    rbtn.TabIndex = i++;
                    // The handler is attached before the Checked assignment below, so
                    // pre-selecting the request form's current category fires it and loads that
                    // category's configuration names straight away.
                    rbtn.CheckedChanged += new EventHandler(rbtn_ConfigurationCategoryName_CheckedChanged);
                    this.flp_CategoryList.Controls.Add(rbtn);

                    if (null != _requestForm && !String.IsNullOrEmpty(_requestForm.CurrentCategoryName) && _requestForm.CurrentCategoryName.Equals(str))
                    {
                        rbtn.Checked = true;
                    }
                }
            }

        }

        /// <summary>
        /// Fills the configuration list for SelectedCategoryName, reusing the search box's name and
        /// Key=Value terms but ignoring its category part.
        /// </summary>
        private void LoadConfigurationsByCategoryName()
        {
            flp_ConfigurationList.Controls.Cast<Control>().ToList().ForEach(c => c.Dispose());
            flp_ConfigurationList.Controls.Clear();
            String xPathString = String.Empty;
            String categoryName = String.Empty;
            String name = String.Empty;
            Dictionary<String, String> others = new Dictionary<string, string>();
            ParseSearchString(tb_Search.Text.Trim(), ref categoryName, ref name, ref others);
            Dictionary<String, String> filters = others;
            String nameXpath = String.Empty;
            if (!String.IsNullOrEmpty(name))
                filters[HttpRequestInfo.Name_String] = name;

            String xPathFilter = HttpRequestInfo.GetXPathFilterString(filters, false);
            if (!String.IsNullOrEmpty(xPathFilter))
                xPathFilter = String.Format(" and {0}", xPathFilter);
            nameXpath = String.Format(HttpRequestInfo.XPath_GetName_FilterByCategoryNameAndOthers, SelectedCategoryName, xPathFilter);

            var nameList = XMLHelperUtility.GetSpecialNodeValues(nameXpath, Const.WebRequestConfigFileFullPath);
            if (nameList != null)
            {
                // Names are sorted but, unlike the categories, not de-duplicated.
                nameList.Sort();

                foreach (String str in nameList)
                {
                    RadioButton rbtn = new RadioButton();
                    rbtn.Text = str;
                    rbtn.AutoSize = true;
                    rbtn.CheckedChanged += new EventHandler(rbtn_ConfigurationName_CheckedChanged);
                    this.flp_ConfigurationList.Controls.Add(rbtn);
                }
            }
        }

        /// <summary>
        /// parse the string which user input in the search box
        /// for example: 
        /// 1. A
        /// 2. A B
        /// 3. A B Version=V2.0
        /// 4. A B Version=V2.0 Type=API
        /// </summary>
        private void ParseSearchString(String searchString, ref String categoryName, ref String name, ref Dictionary<String, String> others)
        {
            // Blank input clears category and name and leaves others untouched.
            if (String.IsNullOrEmpty(searchString))
            {
                categoryName = String.Empty;
                name = String.Empty;
            }
            else
            {
                // Each configured character is a separator. Split on a space, "A B Version=V2.0
                // Type=API" gives parts A, B, Version=V2.0 and Type=API, which yield category A,
                // name B and two extra terms.
                string[] parts = searchString.Trim().Split(Const.SearchStringSplitChars.ToCharArray());

                var count = parts.Count();

                if (count >= 2)
                {
                    // Terms start at the third part. The first two are always taken as category
                    // and name, so a Key=Value typed first or second becomes a literal category or
                    // name.
                    for (int i = 2; i < count; i++)
                    {
                        String r = parts[i].Trim();
                        if (!String.IsNullOrEmpty(r))
                        {
                            // Only the first = separates key from value, so X=a=b gives key X and
                            // value a=b. Parts without = are ignored.
                            int indexOfEquals = r.IndexOf('=');
                            if (indexOfEquals >= 0)
                            {
                                String key = r.Substring(0, indexOfEquals).Trim();
                                String value = r.Substring(indexOfEquals + 1).Trim();
                                if (!String.IsNullOrEmpty(key) && !String.IsNullOrEmpty(value))
                                {
                                    // A key given twice keeps its last value.
                                    others[key] = value;
                                }
                            }
                        }
                    }
                    categoryName = parts[0].Trim();
                    name = parts[1].Trim();
                }
                else if (count == 1)
                {
                    // A single part gives only a category; name keeps the value the caller passed
                    // in.
                    categoryName = parts[0].Trim();
                }
            }
        }


        private void rbtn_ConfigurationCategoryName_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = sender as RadioButton;
            // Radio buttons in one panel are exclusive, so a change fires this once for the button
            // being unchecked and once for the one being checked; only the checked one reloads the
            // list.
            if (rbtn.Checked)
            {
                SelectedCategoryName = rbtn.Text.Trim();
                LoadConfigurationsByCategoryName();
            }
        }

        private void rbtn_ConfigurationName_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = sender as RadioButton;
            if (rbtn.Checked)
            {
                SelectedConfigurationName = rbtn.Text.Trim();

                // Both the name and SelectedCategoryName go into the lookup. The category handler
                // has set SelectedCategoryName before this list was built.
                String xPath = String.Format(HttpRequestInfo.XPath_GetHttpRequestInfo_FilterByNameAndCategoryName, SelectedConfigurationName, SelectedCategoryName);

                HttpRequestInfo request = XMLSerializerHelper.DeserializeByXPath<HttpRequestInfo>(xPath, Const.WebRequestConfigFileFullPath);

                if (null != request.CredentialInfo && !String.IsNullOrEmpty(request.CredentialInfo.Password))
                {
                    // The file holds the password in TripleDES-encrypted form. It is decrypted on
                    // the deserialized object before the form shows it.
                    request.CredentialInfo.Password = HttpWebRequestHelper.TripleDES_Decrypt(request.CredentialInfo.Password);
                }

                _requestForm.DisplayUI(request, null);

            }
        }

        private void tb_Search_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke re-queries the file and rebuilds both lists. Any selection is
            // dropped unless it matches the request form's current category.
            LoadConfigurationCategoryNodes();
        }

        private void tb_Search_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBoxBase tb = sender as TextBoxBase;
            _requestForm.ShowPopupWindow(tb, ref searchHelpPopupWindow, PopupType.SearchHelp);
        }

        private void flp_CategoryList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenHttpRequestFile();
        }

        private void OpenHttpRequestFile()
        {
            openFileDialog1.Title = "Please select a http request configure file.";
            openFileDialog1.InitialDirectory = EnvironmentHelper.CurrentExecuteDir;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = "xml(*.xml)|*.xml|All file(*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Replaces the shared static path, so later queries here and any other readers of
                // Const use the chosen file.
                Const.WebRequestConfigFileFullPath = openFileDialog1.FileName;
                LoadConfigurationCategoryNodes();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.split_CategoryConfigurationList = new System.Windows.Forms.SplitContainer();
            this.gb_CategoryList = new System.Windows.Forms.GroupBox();
            this.flp_CategoryList = new System.Windows.Forms.FlowLayoutPanel();
            this.tb_Search = new System.Windows.Forms.TextBox();
            this.gb_ConfigurationList = new System.Windows.Forms.GroupBox();
            this.flp_ConfigurationList = new System.Windows.Forms.FlowLayoutPanel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.split_CategoryConfigurationList)).BeginInit();
            this.split_CategoryConfigurationList.Panel1.SuspendLayout();
            this.split_CategoryConfigurationList.Panel2.SuspendLayout();
            this.split_CategoryConfigurationList.SuspendLayout();
            this.gb_CategoryList.SuspendLayout();
            this.gb_ConfigurationList.SuspendLayout();
            this.SuspendLayout();

            this.split_CategoryConfigurationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split_CategoryConfigurationList.Location = new System.Drawing.Point(0, 0);
            this.split_CategoryConfigurationList.Name = "split_CategoryConfigurationList";
            this.split_CategoryConfigurationList.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.split_CategoryConfigurationList.Panel1.Controls.Add(this.gb_CategoryList);
            this.split_CategoryConfigurationList.Panel1.Controls.Add(this.tb_Search);
            this.split_CategoryConfigurationList.Panel2.Controls.Add(this.gb_ConfigurationList);
            this.split_CategoryConfigurationList.Size = new System.Drawing.Size(458, 688);
            this.split_CategoryConfigurationList.SplitterDistance = 385;
            this.split_CategoryConfigurationList.TabIndex = 1;

            this.gb_CategoryList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gb_CategoryList.Controls.Add(this.flp_CategoryList);
            this.gb_CategoryList.Location = new System.Drawing.Point(7, 31);
            this.gb_CategoryList.Name = "gb_CategoryList";
            this.gb_CategoryList.Size = new System.Drawing.Size(443, 351);
            this.gb_CategoryList.TabIndex = 3;
            this.gb_CategoryList.TabStop = false;
            this.gb_CategoryList.Text = "Category List";

            this.flp_CategoryList.AutoScroll = true;
            this.flp_CategoryList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_CategoryList.Location = new System.Drawing.Point(3, 16);
            this.flp_CategoryList.Name = "flp_CategoryList";
            this.flp_CategoryList.Size = new System.Drawing.Size(437, 332);
            this.flp_CategoryList.TabIndex = 3;
            this.flp_CategoryList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.flp_CategoryList_MouseDoubleClick);

            this.tb_Search.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_Search.Location = new System.Drawing.Point(7, 5);
            this.tb_Search.Name = "tb_Search";
            this.tb_Search.Size = new System.Drawing.Size(443, 20);
            this.tb_Search.TabIndex = 2;
            this.tb_Search.TextChanged += new System.EventHandler(this.tb_Search_TextChanged);
            this.tb_Search.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tb_Search_MouseDoubleClick);

            this.gb_ConfigurationList.Controls.Add(this.flp_ConfigurationList);
            this.gb_ConfigurationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_ConfigurationList.Location = new System.Drawing.Point(0, 0);
            this.gb_ConfigurationList.Name = "gb_ConfigurationList";
            this.gb_ConfigurationList.Size = new System.Drawing.Size(458, 299);
            this.gb_ConfigurationList.TabIndex = 4;
            this.gb_ConfigurationList.TabStop = false;
            this.gb_ConfigurationList.Text = "Configuration List";

            this.flp_ConfigurationList.AutoScroll = true;
            this.flp_ConfigurationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_ConfigurationList.Location = new System.Drawing.Point(3, 16);
            this.flp_ConfigurationList.Name = "flp_ConfigurationList";
            this.flp_ConfigurationList.Size = new System.Drawing.Size(452, 280);
            this.flp_ConfigurationList.TabIndex = 4;

            this.openFileDialog1.FileName = "openFileDialog1";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 688);
            this.Controls.Add(this.split_CategoryConfigurationList);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "HttpRequestConfigureFilter";
            this.Text = "HttpRequestConfigureFilter";
            this.split_CategoryConfigurationList.Panel1.ResumeLayout(false);
            this.split_CategoryConfigurationList.Panel1.PerformLayout();
            this.split_CategoryConfigurationList.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.split_CategoryConfigurationList)).EndInit();
            this.split_CategoryConfigurationList.ResumeLayout(false);
            this.gb_CategoryList.ResumeLayout(false);
            this.gb_ConfigurationList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
