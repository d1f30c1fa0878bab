namespace XChainTestTool
{
    partial class FrmTestTool
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblInputFile = new System.Windows.Forms.Label();
            this.txtInputStream = new System.Windows.Forms.TextBox();
            this.btnBrowseA = new System.Windows.Forms.Button();
            this.lblXChainTask = new System.Windows.Forms.Label();
            this.txtXChainTask = new System.Windows.Forms.TextBox();
            this.btnBrowseB = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnGetNext = new System.Windows.Forms.Button();
            this.lblCurrentMessageNo = new System.Windows.Forms.Label();
            this.lblMaxMessageNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fd = new System.Windows.Forms.OpenFileDialog();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.btnBrowseC = new System.Windows.Forms.Button();
            this.txtBasePath = new System.Windows.Forms.TextBox();
            this.lblBasePath = new System.Windows.Forms.Label();
            this.fb = new System.Windows.Forms.FolderBrowserDialog();
            this.wbResult = new System.Windows.Forms.WebBrowser();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tbInputOptions = new System.Windows.Forms.TabPage();
            this.lblCharSet = new System.Windows.Forms.Label();
            this.lblContentType = new System.Windows.Forms.Label();
            this.lblMessageType = new System.Windows.Forms.Label();
            this.txtContentType = new System.Windows.Forms.TextBox();
            this.txtCharSet = new System.Windows.Forms.TextBox();
            this.txtMessageType = new System.Windows.Forms.TextBox();
            this.tbStopConditionOptions = new System.Windows.Forms.TabPage();
            this.chkSCProcessSpecificHandlers = new System.Windows.Forms.CheckBox();
            this.lblErrorMessageType = new System.Windows.Forms.Label();
            this.txtSCMessageTypeOverride = new System.Windows.Forms.TextBox();
            this.lblErrorOverride = new System.Windows.Forms.Label();
            this.cmbSCOverride = new System.Windows.Forms.ComboBox();
            this.chkConserveMemory = new System.Windows.Forms.CheckBox();
            this.btnSaveResult = new System.Windows.Forms.Button();
            this.btnSaveScenario = new System.Windows.Forms.Button();
            this.btnViewProcess = new System.Windows.Forms.Button();
            this.chkEnforceEncoding = new System.Windows.Forms.CheckBox();
            this.menuStrip1.SuspendLayout();
            this.tabs.SuspendLayout();
            this.tbInputOptions.SuspendLayout();
            this.tbStopConditionOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInputFile
            // 
            this.lblInputFile.AutoSize = true;
            this.lblInputFile.Location = new System.Drawing.Point(15, 88);
            this.lblInputFile.Name = "lblInputFile";
            this.lblInputFile.Size = new System.Drawing.Size(53, 13);
            this.lblInputFile.TabIndex = 0;
            this.lblInputFile.Text = "Input File:";
            // 
            // txtInputStream
            // 
            this.txtInputStream.Location = new System.Drawing.Point(92, 85);
            this.txtInputStream.Name = "txtInputStream";
            this.txtInputStream.Size = new System.Drawing.Size(486, 20);
            this.txtInputStream.TabIndex = 1;
            // 
            // btnBrowseA
            // 
            this.btnBrowseA.Location = new System.Drawing.Point(584, 85);
            this.btnBrowseA.Name = "btnBrowseA";
            this.btnBrowseA.Size = new System.Drawing.Size(29, 22);
            this.btnBrowseA.TabIndex = 2;
            this.btnBrowseA.Text = "...";
            this.btnBrowseA.UseVisualStyleBackColor = true;
            this.btnBrowseA.Click += new System.EventHandler(this.btnSetInputStream);
            // 
            // lblXChainTask
            // 
            this.lblXChainTask.AutoSize = true;
            this.lblXChainTask.Location = new System.Drawing.Point(15, 62);
            this.lblXChainTask.Name = "lblXChainTask";
            this.lblXChainTask.Size = new System.Drawing.Size(71, 13);
            this.lblXChainTask.TabIndex = 3;
            this.lblXChainTask.Text = "XChain Task:";
            // 
            // txtXChainTask
            // 
            this.txtXChainTask.Location = new System.Drawing.Point(92, 59);
            this.txtXChainTask.Name = "txtXChainTask";
            this.txtXChainTask.Size = new System.Drawing.Size(486, 20);
            this.txtXChainTask.TabIndex = 4;
            // 
            // btnBrowseB
            // 
            this.btnBrowseB.Location = new System.Drawing.Point(584, 57);
            this.btnBrowseB.Name = "btnBrowseB";
            this.btnBrowseB.Size = new System.Drawing.Size(29, 23);
            this.btnBrowseB.TabIndex = 5;
            this.btnBrowseB.Text = "...";
            this.btnBrowseB.UseVisualStyleBackColor = true;
            this.btnBrowseB.Click += new System.EventHandler(this.btnSetXChainTask);
            // 
            // btnExecute
            // 
            this.btnExecute.Enabled = false;
            this.btnExecute.Location = new System.Drawing.Point(11, 258);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(75, 26);
            this.btnExecute.TabIndex = 7;
            this.btnExecute.Text = "Execute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnGetNext
            // 
            this.btnGetNext.Enabled = false;
            this.btnGetNext.Location = new System.Drawing.Point(92, 258);
            this.btnGetNext.Name = "btnGetNext";
            this.btnGetNext.Size = new System.Drawing.Size(84, 26);
            this.btnGetNext.TabIndex = 8;
            this.btnGetNext.Text = "GetNextResult";
            this.btnGetNext.UseVisualStyleBackColor = true;
            this.btnGetNext.Click += new System.EventHandler(this.btnGetNext_Click);
            // 
            // lblCurrentMessageNo
            // 
            this.lblCurrentMessageNo.AutoSize = true;
            this.lblCurrentMessageNo.Location = new System.Drawing.Point(92, 242);
            this.lblCurrentMessageNo.Name = "lblCurrentMessageNo";
            this.lblCurrentMessageNo.Size = new System.Drawing.Size(31, 13);
            this.lblCurrentMessageNo.TabIndex = 9;
            this.lblCurrentMessageNo.Text = "0000";
            // 
            // lblMaxMessageNo
            // 
            this.lblMaxMessageNo.AutoSize = true;
            this.lblMaxMessageNo.Location = new System.Drawing.Point(151, 242);
            this.lblMaxMessageNo.Name = "lblMaxMessageNo";
            this.lblMaxMessageNo.Size = new System.Drawing.Size(31, 13);
            this.lblMaxMessageNo.TabIndex = 10;
            this.lblMaxMessageNo.Text = "0000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(129, 242);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "of";
            // 
            // fd
            // 
            this.fd.DefaultExt = "*.xml";
            // 
            // chkFilter
            // 
            this.chkFilter.AutoSize = true;
            this.chkFilter.Location = new System.Drawing.Point(18, 154);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Size = new System.Drawing.Size(59, 17);
            this.chkFilter.TabIndex = 12;
            this.chkFilter.Text = "Is Filter";
            this.chkFilter.UseVisualStyleBackColor = true;
            // 
            // btnBrowseC
            // 
            this.btnBrowseC.Location = new System.Drawing.Point(584, 31);
            this.btnBrowseC.Name = "btnBrowseC";
            this.btnBrowseC.Size = new System.Drawing.Size(29, 23);
            this.btnBrowseC.TabIndex = 13;
            this.btnBrowseC.Text = "...";
            this.btnBrowseC.UseVisualStyleBackColor = true;
            this.btnBrowseC.Click += new System.EventHandler(this.btnSetBasePath);
            // 
            // txtBasePath
            // 
            this.txtBasePath.Location = new System.Drawing.Point(92, 33);
            this.txtBasePath.Name = "txtBasePath";
            this.txtBasePath.Size = new System.Drawing.Size(486, 20);
            this.txtBasePath.TabIndex = 14;
            this.txtBasePath.TextChanged += new System.EventHandler(this.txtBasePath_TextChanged);
            // 
            // lblBasePath
            // 
            this.lblBasePath.AutoSize = true;
            this.lblBasePath.Location = new System.Drawing.Point(15, 38);
            this.lblBasePath.Name = "lblBasePath";
            this.lblBasePath.Size = new System.Drawing.Size(59, 13);
            this.lblBasePath.TabIndex = 15;
            this.lblBasePath.Text = "Base Path:";
            // 
            // wbResult
            // 
            this.wbResult.AllowWebBrowserDrop = false;
            this.wbResult.Location = new System.Drawing.Point(8, 290);
            this.wbResult.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbResult.Name = "wbResult";
            this.wbResult.Size = new System.Drawing.Size(605, 360);
            this.wbResult.TabIndex = 16;
            this.wbResult.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(624, 24);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.documentationToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            this.documentationToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.documentationToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.documentationToolStripMenuItem.Text = "Documentation";
            this.documentationToolStripMenuItem.Click += new System.EventHandler(this.documentationToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tbInputOptions);
            this.tabs.Controls.Add(this.tbStopConditionOptions);
            this.tabs.Location = new System.Drawing.Point(188, 113);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(425, 130);
            this.tabs.TabIndex = 25;
            // 
            // tbInputOptions
            // 
            this.tbInputOptions.Controls.Add(this.lblCharSet);
            this.tbInputOptions.Controls.Add(this.lblContentType);
            this.tbInputOptions.Controls.Add(this.lblMessageType);
            this.tbInputOptions.Controls.Add(this.txtContentType);
            this.tbInputOptions.Controls.Add(this.txtCharSet);
            this.tbInputOptions.Controls.Add(this.txtMessageType);
            this.tbInputOptions.Location = new System.Drawing.Point(4, 22);
            this.tbInputOptions.Name = "tbInputOptions";
            this.tbInputOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tbInputOptions.Size = new System.Drawing.Size(417, 104);
            this.tbInputOptions.TabIndex = 0;
            this.tbInputOptions.Text = "Input Type Options";
            this.tbInputOptions.UseVisualStyleBackColor = true;
            // 
            // lblCharSet
            // 
            this.lblCharSet.AutoSize = true;
            this.lblCharSet.Location = new System.Drawing.Point(6, 58);
            this.lblCharSet.Name = "lblCharSet";
            this.lblCharSet.Size = new System.Drawing.Size(51, 13);
            this.lblCharSet.TabIndex = 5;
            this.lblCharSet.Text = "Char Set:";
            // 
            // lblContentType
            // 
            this.lblContentType.AutoSize = true;
            this.lblContentType.Location = new System.Drawing.Point(6, 32);
            this.lblContentType.Name = "lblContentType";
            this.lblContentType.Size = new System.Drawing.Size(74, 13);
            this.lblContentType.TabIndex = 4;
            this.lblContentType.Text = "Content Type:";
            // 
            // lblMessageType
            // 
            this.lblMessageType.AutoSize = true;
            this.lblMessageType.Location = new System.Drawing.Point(6, 9);
            this.lblMessageType.Name = "lblMessageType";
            this.lblMessageType.Size = new System.Drawing.Size(80, 13);
            this.lblMessageType.TabIndex = 3;
            this.lblMessageType.Text = "Message Type:";
            // 
            // txtContentType
            // 
            this.txtContentType.Location = new System.Drawing.Point(105, 32);
            this.txtContentType.Name = "txtContentType";
            this.txtContentType.Size = new System.Drawing.Size(293, 20);
            this.txtContentType.TabIndex = 2;
            this.txtContentType.Text = "text/xml";
            // 
            // txtCharSet
            // 
            this.txtCharSet.Location = new System.Drawing.Point(105, 58);
            this.txtCharSet.Name = "txtCharSet";
            this.txtCharSet.Size = new System.Drawing.Size(293, 20);
            this.txtCharSet.TabIndex = 1;
            this.txtCharSet.Text = "UTF-8";
            // 
            // txtMessageType
            // 
            this.txtMessageType.Location = new System.Drawing.Point(105, 6);
            this.txtMessageType.Name = "txtMessageType";
            this.txtMessageType.Size = new System.Drawing.Size(293, 20);
            this.txtMessageType.TabIndex = 0;
            this.txtMessageType.Text = "http://xchain#test";
            // 
            // tbStopConditionOptions
            // 
            this.tbStopConditionOptions.Controls.Add(this.chkSCProcessSpecificHandlers);
            this.tbStopConditionOptions.Controls.Add(this.lblErrorMessageType);
            this.tbStopConditionOptions.Controls.Add(this.txtSCMessageTypeOverride);
            this.tbStopConditionOptions.Controls.Add(this.lblErrorOverride);
            this.tbStopConditionOptions.Controls.Add(this.cmbSCOverride);
            this.tbStopConditionOptions.Location = new System.Drawing.Point(4, 22);
            this.tbStopConditionOptions.Name = "tbStopConditionOptions";
            this.tbStopConditionOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tbStopConditionOptions.Size = new System.Drawing.Size(417, 104);
            this.tbStopConditionOptions.TabIndex = 1;
            this.tbStopConditionOptions.Text = "Stop Condition Options";
            this.tbStopConditionOptions.UseVisualStyleBackColor = true;
            // 
            // chkSCProcessSpecificHandlers
            // 
            this.chkSCProcessSpecificHandlers.AutoSize = true;
            this.chkSCProcessSpecificHandlers.Location = new System.Drawing.Point(12, 71);
            this.chkSCProcessSpecificHandlers.Name = "chkSCProcessSpecificHandlers";
            this.chkSCProcessSpecificHandlers.Size = new System.Drawing.Size(245, 17);
            this.chkSCProcessSpecificHandlers.TabIndex = 26;
            this.chkSCProcessSpecificHandlers.Text = "Allow Process Specific StopConditon Handlers";
            this.chkSCProcessSpecificHandlers.UseVisualStyleBackColor = true;
            // 
            // lblErrorMessageType
            // 
            this.lblErrorMessageType.AutoSize = true;
            this.lblErrorMessageType.Location = new System.Drawing.Point(9, 20);
            this.lblErrorMessageType.Name = "lblErrorMessageType";
            this.lblErrorMessageType.Size = new System.Drawing.Size(192, 13);
            this.lblErrorMessageType.TabIndex = 25;
            this.lblErrorMessageType.Text = "Stop Condition Message Type Override";
            // 
            // txtSCMessageTypeOverride
            // 
            this.txtSCMessageTypeOverride.Location = new System.Drawing.Point(207, 17);
            this.txtSCMessageTypeOverride.Name = "txtSCMessageTypeOverride";
            this.txtSCMessageTypeOverride.Size = new System.Drawing.Size(190, 20);
            this.txtSCMessageTypeOverride.TabIndex = 24;
            // 
            // lblErrorOverride
            // 
            this.lblErrorOverride.AutoSize = true;
            this.lblErrorOverride.Location = new System.Drawing.Point(9, 46);
            this.lblErrorOverride.Name = "lblErrorOverride";
            this.lblErrorOverride.Size = new System.Drawing.Size(162, 13);
            this.lblErrorOverride.TabIndex = 23;
            this.lblErrorOverride.Text = "Stop Condition Handler Override:";
            // 
            // cmbSCOverride
            // 
            this.cmbSCOverride.FormattingEnabled = true;
            this.cmbSCOverride.Items.AddRange(new object[] {
            "EX",
            "SCOM",
            "SCNM",
            "SCNMWA"});
            this.cmbSCOverride.Location = new System.Drawing.Point(207, 43);
            this.cmbSCOverride.Name = "cmbSCOverride";
            this.cmbSCOverride.Size = new System.Drawing.Size(190, 21);
            this.cmbSCOverride.TabIndex = 22;
            // 
            // chkConserveMemory
            // 
            this.chkConserveMemory.AutoSize = true;
            this.chkConserveMemory.Location = new System.Drawing.Point(18, 176);
            this.chkConserveMemory.Name = "chkConserveMemory";
            this.chkConserveMemory.Size = new System.Drawing.Size(111, 17);
            this.chkConserveMemory.TabIndex = 26;
            this.chkConserveMemory.Text = "Conserve Memory";
            this.chkConserveMemory.UseVisualStyleBackColor = true;
            // 
            // btnSaveResult
            // 
            this.btnSaveResult.Enabled = false;
            this.btnSaveResult.Location = new System.Drawing.Point(182, 258);
            this.btnSaveResult.Name = "btnSaveResult";
            this.btnSaveResult.Size = new System.Drawing.Size(120, 26);
            this.btnSaveResult.TabIndex = 27;
            this.btnSaveResult.Text = "Save Result To File";
            this.btnSaveResult.UseVisualStyleBackColor = true;
            this.btnSaveResult.Click += new System.EventHandler(this.btnSaveResult_Click);
            // 
            // btnSaveScenario
            // 
            this.btnSaveScenario.Location = new System.Drawing.Point(308, 258);
            this.btnSaveScenario.Name = "btnSaveScenario";
            this.btnSaveScenario.Size = new System.Drawing.Size(90, 26);
            this.btnSaveScenario.TabIndex = 30;
            this.btnSaveScenario.Text = "Save Scenario";
            this.btnSaveScenario.UseVisualStyleBackColor = true;
            this.btnSaveScenario.Click += new System.EventHandler(this.btnSaveScenario_Click);
            // 
            // btnViewProcess
            // 
            this.btnViewProcess.Location = new System.Drawing.Point(18, 111);
            this.btnViewProcess.Name = "btnViewProcess";
            this.btnViewProcess.Size = new System.Drawing.Size(91, 23);
            this.btnViewProcess.TabIndex = 28;
            this.btnViewProcess.Text = "View Process";
            this.btnViewProcess.UseVisualStyleBackColor = true;
            this.btnViewProcess.Click += new System.EventHandler(this.btnViewProcess_Click);
            // 
            // chkEnforceEncoding
            // 
            this.chkEnforceEncoding.AutoSize = true;
            this.chkEnforceEncoding.Location = new System.Drawing.Point(18, 197);
            this.chkEnforceEncoding.Name = "chkEnforceEncoding";
            this.chkEnforceEncoding.Size = new System.Drawing.Size(111, 17);
            this.chkEnforceEncoding.TabIndex = 29;
            this.chkEnforceEncoding.Text = "Enforce Encoding";
            this.chkEnforceEncoding.UseVisualStyleBackColor = true;
            // 
            // FrmTestTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 653);
            this.Controls.Add(this.chkEnforceEncoding);
            this.Controls.Add(this.btnViewProcess);
            this.Controls.Add(this.btnSaveResult);
            this.Controls.Add(this.btnSaveScenario);
            this.Controls.Add(this.chkConserveMemory);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.wbResult);
            this.Controls.Add(this.lblBasePath);
            this.Controls.Add(this.txtBasePath);
            this.Controls.Add(this.btnBrowseC);
            this.Controls.Add(this.chkFilter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblMaxMessageNo);
            this.Controls.Add(this.lblCurrentMessageNo);
            this.Controls.Add(this.btnGetNext);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnBrowseB);
            this.Controls.Add(this.txtXChainTask);
            this.Controls.Add(this.lblXChainTask);
            this.Controls.Add(this.btnBrowseA);
            this.Controls.Add(this.txtInputStream);
            this.Controls.Add(this.lblInputFile);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmTestTool";
            this.Text = "XChain Test Tool";
            this.Resize += new System.EventHandler(this.TestTool_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestTool_FormClosing);
            this.Load += new System.EventHandler(this.TestTool_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabs.ResumeLayout(false);
            this.tbInputOptions.ResumeLayout(false);
            this.tbInputOptions.PerformLayout();
            this.tbStopConditionOptions.ResumeLayout(false);
            this.tbStopConditionOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblInputFile;
        private System.Windows.Forms.TextBox txtInputStream;
        private System.Windows.Forms.Button btnBrowseA;
        private System.Windows.Forms.Label lblXChainTask;
        private System.Windows.Forms.TextBox txtXChainTask;
        private System.Windows.Forms.Button btnBrowseB;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnGetNext;
        private System.Windows.Forms.Label lblCurrentMessageNo;
        private System.Windows.Forms.Label lblMaxMessageNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.OpenFileDialog fd;
        private System.Windows.Forms.CheckBox chkFilter;
        private System.Windows.Forms.Button btnBrowseC;
        private System.Windows.Forms.TextBox txtBasePath;
        private System.Windows.Forms.Label lblBasePath;
        private System.Windows.Forms.FolderBrowserDialog fb;
        private System.Windows.Forms.WebBrowser wbResult;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tbInputOptions;
        private System.Windows.Forms.TextBox txtCharSet;
        private System.Windows.Forms.TextBox txtMessageType;
        private System.Windows.Forms.TabPage tbStopConditionOptions;
        private System.Windows.Forms.CheckBox chkSCProcessSpecificHandlers;
        private System.Windows.Forms.Label lblErrorMessageType;
        private System.Windows.Forms.TextBox txtSCMessageTypeOverride;
        private System.Windows.Forms.Label lblErrorOverride;
        private System.Windows.Forms.ComboBox cmbSCOverride;
        private System.Windows.Forms.Label lblCharSet;
        private System.Windows.Forms.Label lblContentType;
        private System.Windows.Forms.Label lblMessageType;
        private System.Windows.Forms.TextBox txtContentType;
        private System.Windows.Forms.CheckBox chkConserveMemory;
        private System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
        private System.Windows.Forms.Button btnSaveResult;
        private System.Windows.Forms.Button btnSaveScenario;
        private System.Windows.Forms.Button btnViewProcess;
        private System.Windows.Forms.CheckBox chkEnforceEncoding;
    }
}
