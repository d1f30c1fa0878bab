/*
 * Shows a window filled by a single web browser control, which the constructor builds through
 * InitializeComponent and docks to fill the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XChainTestTool
{
    public class FrmViewProcess : Form
    {
        private IContainer components;
        /// <summary>
        /// Public so code outside the form can reach the browser control directly.
        /// </summary>
        public WebBrowser wbProcessViewer;

        public FrmViewProcess()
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

        private void InitializeComponent()
        {
            this.wbProcessViewer = new WebBrowser();
            this.SuspendLayout();
            // 
            // wbProcessViewer
            // 
            this.wbProcessViewer.Dock = DockStyle.Fill;
            this.wbProcessViewer.Location = new Point(0, 0);
            this.wbProcessViewer.MinimumSize = new Size(20, 20);
            this.wbProcessViewer.Name = "wbProcessViewer";
            this.wbProcessViewer.Size = new Size(544, 356);
            this.wbProcessViewer.TabIndex = 0;
            // 
            // FrmViewProcess
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 356);
            this.Controls.Add(this.wbProcessViewer);
            this.Name = "FrmViewProcess";
            this.Text = "frmViewProcess";
            this.ResumeLayout(false);
        }
    }
}
