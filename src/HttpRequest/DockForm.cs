/*
 * Base form for docked panels: a borderless, maximized DockContent whose HideOnClose setting makes
 * closing hide the panel instead of disposing it, so derived forms keep their state.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Sunny.HttpRequestClientManager.HttpRequest
{
    /// <summary>
    /// dock form
    /// </summary>
    public class DockForm : DockContent
    {
        private System.ComponentModel.IContainer components = null;

        public DockForm()
        {
            InitializeComponent();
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
            this.SuspendLayout();

            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HideOnClose = true;
            this.Name = "DockForm";
            this.Text = "DockForm";
            this.WindowState = FormWindowState.Maximized;

            this.ResumeLayout(false);
        }
        #endregion
    }
}
