/*
 * Prompts for a file name. Callers read the public fields after it closes rather than a
 * DialogResult, because OK sets none. Cancel, Escape or the close box leave cancel true and
 * filename unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XChainTestTool
{
    /// <summary>
    /// Asks for the name of the file to save to
    /// </summary>
    public class InputBox : Form
    {
        private IContainer components;
        private Label lblFileName;
        private TextBox txtFileName;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The file name given
        /// </summary>
        public string filename;

        /// <summary>
        /// True unless the box was closed with OK
        /// </summary>
        public bool cancel = true;

        public InputBox()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Copied exactly as typed, even when empty, since nothing here checks it.
            filename = txtFileName.Text;
            // This is the only place that clears cancel, so true means no OK click.
            cancel = false;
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
            this.lblFileName = new Label();
            this.txtFileName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new Point(12, 15);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "File Name:";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new Point(80, 12);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(292, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(216, 42);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(297, 42);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // InputBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 77);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save Result To File";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
