using System.ComponentModel;
using System.Windows.Forms;
using CefSharp.WinForms;

namespace pickle
{
    /// <summary>
    /// An MDI child that shows a web page, such as the news, help or release notes.
    /// </summary>
    public class frmBrowse : Form
    {
        public frmBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title becomes the window's caption, so the window list names the page.
        /// </summary>
        public void Navigate(string url, string title)
        {
            this.Text = title;
            browser.Load(url);
        }

        /// <summary>
        /// Releases the designer's component container along with the form, and only on an explicit
        /// dispose, never from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.browser = new CefSharp.WinForms.ChromiumWebBrowser();
            this.SuspendLayout();
            // 
            // browser
            // 
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Name = "browser";
            this.browser.TabIndex = 0;
            // 
            // frmBrowse
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.browser);
            this.Text = "frmBrowse";
            this.ResumeLayout(false);
        }
        private IContainer components = null;
        private ChromiumWebBrowser browser;
    }
}
