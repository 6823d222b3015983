/*
 * Edits the remarks of one named category stored in the web request config XML file. The
 * constructor loads the existing remarks through an XPath filter built from the category name.
 * Save trims the text and either updates the matching node or appends a new CategoryInfo under the
 * category list path. A null or empty name turns off both loading and saving.
 */
using System;
using System.Windows.Forms;
using Sunny.HttpRequestClientManager.Helper;
using Sunny.Lib;
using Sunny.Lib.Xml;

namespace Sunny.HttpRequestClientManager.UI
{
    public class PopupCategory : Form
    {
        private RichTextBox richTB_Message;
        private Button btnSave;
        private System.ComponentModel.IContainer components = null;

        private string _categoryName = string.Empty;
        public PopupCategory(string categoryName)
        {
            InitializeComponent();

            _categoryName = categoryName;
            LoadCategoryInfo();
        }

        private void LoadCategoryInfo()
        {
            // With no name the text box stays empty.
            if (string.IsNullOrEmpty(_categoryName))
                return;


            // The category name is inserted into the XPath pattern as it is.
            string xPath = string.Format(CategoryInfo.XPath_Get_FilterByCategoryName, _categoryName);
            var category = XMLSerializerHelper.DeserializeByXPath<CategoryInfo>(xPath, Const.WebRequestConfigFileFullPath);
            // If no category matches, the box stays empty and Save will add a new entry.
            if (category != null)
            {
                this.richTB_Message.Text = category.Remarks;
            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is written without a name, so no empty category can be created.
            if (string.IsNullOrEmpty(_categoryName))
                return;

            string message = this.richTB_Message.Text.Trim();

            CategoryInfo category = new CategoryInfo() { CategoryName = _categoryName, Remarks = message };
            string xPath = string.Format(CategoryInfo.XPath_Get_FilterByCategoryName, _categoryName);

            // The same filter decides the action: any existing node means update, none means add.
            var categoryNodeValues = XMLHelperUtility.GetSpecialNodeValues(xPath, Const.WebRequestConfigFileFullPath);
            if (categoryNodeValues.Count > 0)
            {
                XMLHelper.Update<CategoryInfo>(category, Const.WebRequestConfigFileFullPath, xPath);
            }
            else
            {
                // Appends under the category list path instead of the filter path, because the
                // filter matches nothing yet.
                XMLHelper.Add<CategoryInfo>(category, Const.WebRequestConfigFileFullPath, CategoryInfo.XPath_CategoryInfos);
            }

        }

        private void richTB_Message_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Closes without saving, so edits made since the last Save are lost.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.richTB_Message = new RichTextBox();
            this.btnSave = new Button();
            this.SuspendLayout();
            // 
            // richTB_Message
            // 
            this.richTB_Message.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.richTB_Message.DetectUrls = false;
            this.richTB_Message.Location = new System.Drawing.Point(3, 7);
            this.richTB_Message.Name = "richTB_Message";
            this.richTB_Message.Size = new System.Drawing.Size(654, 598);
            this.richTB_Message.TabIndex = 1;
            this.richTB_Message.Text = "";
            this.richTB_Message.MouseDoubleClick += new MouseEventHandler(this.richTB_Message_MouseDoubleClick);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(256, 611);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // PopupCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 646);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.richTB_Message);
            this.Name = "PopupCategory";
            this.Text = "PopupCategory";
            this.ResumeLayout(false);
        }
    }
}
