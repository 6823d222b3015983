/*
 * Shows a FormMessage's text in an editable rich text box and appends the message type to the
 * window title. Double-clicking the box copies any edited text back into that same FormMessage
 * object and raises UpdateTextEvent, then the form closes. Handlers receive the FormMessage
 * reference itself, so they see the edit and its IsUpdate flag. Handlers must subscribe before the
 * double-click to be notified.
 */
using System;
using System.Windows.Forms;

namespace Sunny.HttpRequestClientManager.HttpRequest
{
    public class PopupMessage : Form
    {
        #region 委托事件


        // 定义委托
        public delegate void UpdateTextEventHandler(object sender, UpdateTextEventArgs e);

        public event UpdateTextEventHandler UpdateTextEvent;

        #endregion

        private RichTextBox richTB_Message;
        private System.ComponentModel.IContainer components = null;

        FormMessage _message = null;
        public PopupMessage(FormMessage message)
        {
            InitializeComponent();

            _message = message;

            this.richTB_Message.Text = _message.Message;
            // Runs after InitializeComponent has set the title to "PopupMessage", so a Headers
            // message gives "PopupMessage - Headers".
            this.Text += string.Format(" - {0}", message.MessageType.ToString());
        }

        private void richTB_Message_DoubleClick(object sender, EventArgs e)
        {
            // IsUpdate is set only when the text differs from the stored message. It is never
            // cleared here, so an earlier true value stays.
            if (this.richTB_Message.Text != _message.Message)
            {
                _message.IsUpdate = true;
                _message.Message = this.richTB_Message.Text;
            }


            // Raised even when nothing changed, so subscribers decide by checking IsUpdate.
            if (UpdateTextEvent != null)
                UpdateTextEvent(this, new UpdateTextEventArgs(_message));

            // The event fires before Close, so handlers run while the form is still open.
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
            this.SuspendLayout();
            // 
            // richTB_Message
            // 
            this.richTB_Message.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.richTB_Message.DetectUrls = false;
            this.richTB_Message.Location = new System.Drawing.Point(7, 7);
            this.richTB_Message.Name = "richTB_Message";
            this.richTB_Message.Size = new System.Drawing.Size(600, 622);
            this.richTB_Message.TabIndex = 0;
            this.richTB_Message.Text = "";
            this.richTB_Message.DoubleClick += new EventHandler(this.richTB_Message_DoubleClick);
            // 
            // PopupMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 636);
            this.Controls.Add(this.richTB_Message);
            this.MinimizeBox = false;
            this.Name = "PopupMessage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PopupMessage";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries the FormMessage reference from the popup to UpdateTextEvent handlers.
    /// </summary>
    public class UpdateTextEventArgs : EventArgs
    {
        private FormMessage _message;

        public FormMessage Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public UpdateTextEventArgs(FormMessage message)
        {
            Message = message;
        }
    }

    public class FormMessage
    {
        private string _message = null;
        private bool _isUpdate = false;
        private PopupType _messageType;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public bool IsUpdate
        {
            get { return _isUpdate; }
            set { _isUpdate = value; }
        }

        public PopupType MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        /// <summary>
        /// A new message always starts with IsUpdate false. The popup sets it to true after an
        /// edit.
        /// </summary>
        public FormMessage(string message, PopupType messageType)
        {
            Message = message;

            IsUpdate = false;
            MessageType = messageType;
        }
    }


    // Headers、Url、Parameters、Remarks、ResponseBody
    public enum PopupType
    {
        /// <summary>
        /// Numbering starts at 1, so the later members are 2 through 7 and Category is 7. No member
        /// has the value 0.
        /// </summary>
        Headers = 1,
        Url,
        Parameters,
        Remarks,
        ResponseBody,
        SearchHelp,

        /// <summary>
        /// 分类
        /// </summary>
        Category
    }



}
