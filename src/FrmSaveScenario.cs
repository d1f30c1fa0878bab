/*
 * Builds a dialog that needs a FrmTestTool as its Owner. On load it fills the group list from the
 * owner's current settings, and OK hands the group and name to the owner's SaveScenario before
 * closing. Cancel or Escape closes it through CancelButton without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XChainTestTool
{
    /// <summary>
    /// Saves the setup of the main window, its Owner, as a named scenario in a group
    /// </summary>
    public class FrmSaveScenario : Form
    {
        private IContainer components;
        private Label lblGroup;
        private ComboBox cmbGroup;
        private Label lblName;
        private TextBox txtName;
        private Button btnOK;
        private Button btnCancel;

        public FrmSaveScenario()
        {
            InitializeComponent();
        }

        private void FrmSaveScenario_Load(object sender, EventArgs e)
        {
            // Throws InvalidCastException if the owner is another form type, and
            // NullReferenceException if there is no owner.
            foreach (string group in ((FrmTestTool)Owner).CurrentSettings.ListOfGroups)
            {
                // The combo box keeps its default editable style, so cmbGroup.Text can be a listed
                // group or newly typed text.
                cmbGroup.Items.Add(group);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ((FrmTestTool)Owner).SaveScenario(cmbGroup.Text, txtName.Text);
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
            this.lblGroup = new Label();
            this.cmbGroup = new ComboBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new Point(12, 15);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.TabIndex = 0;
            this.lblGroup.Text = "Group:";
            // 
            // cmbGroup
            // 
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new Point(80, 12);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new Size(292, 21);
            this.cmbGroup.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 42);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(80, 39);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(292, 20);
            this.txtName.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(216, 69);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(297, 69);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmSaveScenario
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 104);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSaveScenario";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save Scenario";
            this.Load += new EventHandler(this.FrmSaveScenario_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
