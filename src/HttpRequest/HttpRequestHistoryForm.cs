/*
 * Shows saved request history for the configuration open in the request form, in a read-only grid
 * whose four columns bind by DataPropertyName to light history objects. The Load button reads the
 * history file for the current configuration and category, optionally keeping only entries whose
 * remarks contain the query text. Double-clicking a row looks up the full entry again by its
 * date-time text and shows its request and response in the request form. SetHttpRequestForm must
 * be called before either action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sunny.Lib;
using Sunny.Lib.Xml;
using Sunny.HttpRequestClientManager.Helper;
using System.Linq;

namespace Sunny.HttpRequestClientManager.HttpRequest
{
    public class HttpRequestHistoryForm : DockForm
    {
        private DataGridView dGV_History;
        private TextBox tb_QueryString;
        private Button btn_Load;

        private HttpRequestForm _requestForm = null;

        private System.ComponentModel.IContainer components = null;

        public HttpRequestHistoryForm()
        {
            InitializeComponent();
            this.InitDataGridView();
        }

        public void SetHttpRequestForm(HttpRequestForm requestForm)
        {
            _requestForm=requestForm;
        }

        private void InitDataGridView()
        {
            // Set up the data grid view.
            DataGridViewTextBoxColumn colStatus=new DataGridViewTextBoxColumn
            {
                Name = @"Status",
                HeaderText = @"Status",
                DataPropertyName = @"Status", 
                Width=55
            };

            DataGridViewTextBoxColumn colRemarks = new DataGridViewTextBoxColumn
            {
                Name = @"Remarks",
                HeaderText = @"Remarks",
                DataPropertyName = @"Remarks", 
                Width=80
            };

            DataGridViewTextBoxColumn colHistoryDateTime = new DataGridViewTextBoxColumn
            {
                Name = @"HistoryDateTime",
                HeaderText = @"HistoryDateTime",
                DataPropertyName = @"HistoryDateTime", 
                Width=120
            };

            DataGridViewTextBoxColumn colUrlString = new DataGridViewTextBoxColumn
            {
                Name = @"UrlString",
                HeaderText = @"UrlString",
                DataPropertyName = @"UrlString"
            };

            // Clearing first drops any existing columns, so the grid holds exactly these four, in
            // this order.
            this.dGV_History.Columns.Clear();
            this.dGV_History.Columns.AddRange(colStatus, colRemarks, colHistoryDateTime, colUrlString);
            // With no new-row placeholder and single selection, CurrentRow, when set, is always a
            // real history row.
            dGV_History.AllowUserToAddRows = false;
            dGV_History.AllowUserToDeleteRows = false;
            dGV_History.AllowUserToOrderColumns = false;
            dGV_History.ReadOnly = true;
            dGV_History.MultiSelect = false;
            dGV_History.DoubleClick += dGV_History_DoubleClick;
        }

        void dGV_History_DoubleClick(object sender, EventArgs e)
        {
            if (dGV_History.CurrentRow == null)
            {

            }
            else
            {
                // The entry is found again by the text shown in this cell, not by row position, so
                // the displayed date-time string must match what GetByDateTime looks up. A null
                // cell converts to an empty string and returns early below.
                String historyDateTimeString = Convert.ToString(dGV_History.CurrentRow.Cells["HistoryDateTime"].Value);
                if (string.IsNullOrEmpty(_requestForm.CurrentConfigurationName) || string.IsNullOrEmpty(_requestForm.CurrentCategoryName) || string.IsNullOrEmpty(historyDateTimeString))
                    return;
                HttpRequestHistory history = HttpRequestHistory.GetByDateTime(_requestForm.CurrentConfigurationName, _requestForm.CurrentCategoryName, historyDateTimeString);
                _requestForm.DisplayUI(history.Request, history.Response);
            }
        }

        #region load history data

        /// <summary>
        /// load history data
        /// </summary>
        public void LoadHistoryData()
        {


            //load history data
            if (string.IsNullOrEmpty(_requestForm.CurrentConfigurationName) || string.IsNullOrEmpty(_requestForm.CurrentCategoryName))
                return;
            // The trimmed text is the remarks filter; when it is empty, every entry is shown.
            var remarks_FilterStr = tb_QueryString.Text.Trim();

            List<HttpRequestHistory> historyList = null;
            if (string.IsNullOrEmpty(remarks_FilterStr))
            {
                historyList = HttpRequestHistory.GetFromFile(_requestForm.CurrentConfigurationName, _requestForm.CurrentCategoryName);
            }
            else
            {
                List<HttpRequestHistory> queryFromList =HttpRequestHistory.GetFromFile(_requestForm.CurrentConfigurationName, _requestForm.CurrentCategoryName);
                // Contains is ordinal and case-sensitive, so the filter login matches remarks
                // "user login ok" but not "Login failed". Entries with null remarks are dropped
                // whenever a filter is given.
                historyList = queryFromList.Where(p => (p.Remarks != null && p.Remarks.Contains(remarks_FilterStr))).ToList();
            }

            // The grid binds to the converted list, so its property names must match the
            // DataPropertyName values set in InitDataGridView.
            dGV_History.DataSource =LightHttpRequestHistory.ConvertFromHttpRequestHistoryList(historyList);

        }


        #endregion

        private void btn_Load_Click(object sender, EventArgs e)
        {
            LoadHistoryData();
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
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dGV_History = new System.Windows.Forms.DataGridView();
            this.tb_QueryString = new System.Windows.Forms.TextBox();
            this.btn_Load = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_History)).BeginInit();
            this.SuspendLayout();

            this.dGV_History.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_History.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dGV_History.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV_History.DefaultCellStyle = defaultCellStyle;
            this.dGV_History.Location = new System.Drawing.Point(0, 32);
            this.dGV_History.Name = "dGV_History";
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_History.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dGV_History.Size = new System.Drawing.Size(728, 374);
            this.dGV_History.TabIndex = 0;

            this.tb_QueryString.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_QueryString.Location = new System.Drawing.Point(6, 8);
            this.tb_QueryString.Name = "tb_QueryString";
            this.tb_QueryString.Size = new System.Drawing.Size(660, 21);
            this.tb_QueryString.TabIndex = 1;

            this.btn_Load.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Load.Location = new System.Drawing.Point(678, 6);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(44, 21);
            this.btn_Load.TabIndex = 3;
            this.btn_Load.Text = "Load";
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 406);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.tb_QueryString);
            this.Controls.Add(this.dGV_History);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "HttpRequestHistoryForm";
            this.Text = "HttpRequestHistory";
            ((System.ComponentModel.ISupportInitialize)(this.dGV_History)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
