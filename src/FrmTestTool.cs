using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using com.mm.XChain;
using com.mm.XChain.configuration;
using com.mm.XChain.messages;
using com.mm.XChain.properties;
using com.mm.XChain.stopcondition;
using com.mm.XChain.types;


namespace XChainTestTool
{
    public partial class FrmTestTool : Form
    {
        public FrmTestTool()
        {
            InitializeComponent();
            _settings = new Settings();
            // The settings object was just created, so this check always passes.
            if (_settings != null)
            {
                System.String loadMessage;
                // Loading settings also sets BaseAtts.BaseDir, so on success the base path box
                // only needs to mirror it.
                Settings.SettingsLoadResult result = _settings.LoadSettings(out loadMessage);
                switch (result)
                {
                    case Settings.SettingsLoadResult.SettingsExistButFailedToLoad:
                        MessageBox.Show(loadMessage, "Error Loading Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Settings.SettingsLoadResult.SettingsLoaded:
                        //Settings are already taken care of in the load method: all we need to do here is update the UI.
                        //We look at the BaseAtts static class to update the UI as this is actually dictating the base path.
                        txtBasePath.Text = BaseAtts.BaseDir;
                        break;
                    case Settings.SettingsLoadResult.DoesNotExist:
                        //No Settings found just load the app normally.
                        break;
                }

            }
            
        }
        /// <summary>
        /// This does not require you to actual load input streams.  It uses a mocked version of the context that generates the proper classes names from a list of namespaces, which would normally be a grabbed from the properties of the input stream.
        /// </summary>
        private MockBizTalkContext _pr = new MockBizTalkContext();

        /// <summary>
        /// Mocking class for the context
        /// </summary>
        private class MockBizTalkContext : IPropertyExecutor
        {

                       
            public Dictionary<String, IProperty> _props;
            public bool NamespaceExists(IProperty property)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public bool NameExists(IProperty property)
            {
                if (_props.ContainsKey(property.FullPropertyName))
                {
                    return true;
                }
                return false;
            }

            public void Add(IProperty property)
            {

                // Add replaces an entry that already exists, so adding the same full name twice
                // never throws.
                if(_props.ContainsKey(property.FullPropertyName))
                {
                    _props[property.FullPropertyName] = property;
                }
                else
                {
                    _props.Add(property.FullPropertyName, property);
                }
            }

            public void Update(IProperty property)
            {
                _props[property.FullPropertyName] = property;
            }

            public IProperty Get(IProperty property)
            {
                if(_props.ContainsKey(property.FullPropertyName))
                {
                    return _props[property.FullPropertyName];
                }
                return null;
            }

            public IProperty GetAndUpdate(IProperty property)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void DeleteByNamespace(IProperty property)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void DeleteByFullName(IProperty property)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public string GetPropertiesAsXml()
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public MockBizTalkContext()
            {
                _props = new Dictionary<string, IProperty>();
                // Fixed values seed the mock context. On execution, the location and file name
                // entries are replaced with real paths.
                _props.Add("http://schemas.microsoft.com/BizTalk/2003/file-propertiesReceivePortName", new IProperty(new ContextPropertyNamespace("http://schemas.microsoft.com/BizTalk/2003/"), new ContextPropertyName("file-propertiesReceivePortName"), "FILE_IN"));
                _props.Add("http://schemas.microsoft.com/BizTalk/2003/file-propertiesReceiveLocationName", new IProperty(new ContextPropertyNamespace("http://schemas.microsoft.com/BizTalk/2003/"), new ContextPropertyName("file-propertiesReceiveLocationName"), "IN_FILE_TEST_ORDER"));
                _props.Add("http://xchain/ContextTest", new IProperty(new ContextPropertyNamespace("http://xchain/"), new ContextPropertyName("ContextTest"), "ContextTestValue"));
                _props.Add("http://schemas.microsoft.com/BizTalk/2003/file-propertiesReceivedFileName", new IProperty(new ContextPropertyNamespace("http://schemas.microsoft.com/BizTalk/2003/"), new ContextPropertyName("file-propertiesReceivedFileName"), "test.xml"));

            }
        }

        /// <summary>
        /// The result from the initial message parsing. Null if not applicable
        /// </summary>
        private Messages _rtnMsg;

        /// <summary>
        /// Current XML Message requested from interactive (GetNextMessage) execution
        /// </summary>
        private MessageStream _currentMessageStream;

        /// <summary>
        /// Global Settings
        /// </summary>
        private Settings _settings;

        /// <summary>
        /// Maximum Message Number (number of responses) from interactive testing
        /// </summary>
        private int _maxMessageNo;

        /// <summary>
        /// Current message number obtained from interactive testing
        /// </summary>
        private int _currentMessageNo;

        /// <summary>
        /// XChain Execution Class
        /// </summary>
        private XChainMain _xcm;

        /// <summary>
        /// Initial width offset for resizing
        /// </summary>
        private int _initWidthOffset;

        /// <summary>
        /// Initial height offset for resizing
        /// </summary>
        private int _initHeightOffset;

        /// <summary>
        /// Validates some required fields to let you click the execute button
        /// </summary>
        private void CheckEnabled()
        {
            if (String.IsNullOrEmpty(txtInputStream.Text) || String.IsNullOrEmpty(txtXChainTask.Text) ||
                String.IsNullOrEmpty(txtBasePath.Text))
            {
                btnExecute.Enabled = false;
            }
            else
            {
                btnExecute.Enabled = true;
            }
        }

        /// <summary>
        /// Takes a relative path and returns just the filename without the extension (unless otherwise specified).
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="removeExtension"></param>
        /// <param name="prefix"> </param>
        /// <returns></returns>
        private string GetFileOnlyFromFilePath(string filepath, bool removeExtension, string prefix)
        {
            String rtn = String.Empty;
            Int32 start = 0;
            // The file dialogs give '/' paths on some systems: they are read as '\\' paths.
            filepath = filepath.Replace('/', '\\');
            //if prefix is defined. The prefix will be the directory top in your relative path
            //typically it is the name of the directory in which you are storing your input examples or process/filter
            if (!String.IsNullOrEmpty(prefix))
            {
                // The prefix is found together with a trailing backslash, and start then points at
                // that backslash, so the substring below begins just after it. Example:
                // "C:\base\examples\orders\in.xml" with prefix "examples" returns "orders\in.xml",
                // keeping any subfolders below the prefix folder. A path without the prefix folder
                // keeps start at -1, so the whole path is returned.
                start = filepath.LastIndexOf(prefix + '\\');
                if (start >= 0)
                {
                    start += prefix.Length;
                }
            }
            else
            {
                start = filepath.LastIndexOf('\\');
            }

            // A start of 0 is taken to mean no marker was found, so the whole path is returned. A
            // path with no backslash gives -1 here instead, and the substring then starts at index
            // 0, which also yields the whole string.
            if (start == 0)
            {
                rtn = filepath;
            }
            else
            {
                rtn = filepath.Substring(start + 1, filepath.Length - start - 1);
            }

            if (removeExtension)
            {
                //Only remove the Extension if there is another dot after the last marker.
                Int32 period = rtn.LastIndexOf('.');
                // A period at index 0 (a name like ".xml") is left alone, so such a name is never
                // reduced to an empty string.
                if (period > 0)
                {
                    rtn = rtn.Substring(0, period);
                }



            }
            return rtn;
        }
        /// <summary>
        /// Sets the Base Path for the applications configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBasePath_TextChanged(object sender, EventArgs e)
        {
            // Every edit is pushed into the static base path at once, so the example and process
            // paths follow the text box.
            BaseAtts.BaseDir = txtBasePath.Text;
        }

        /// <summary>
        /// Sets the Base Path for the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetBasePath(object sender, EventArgs e)
        {
            fb = new FolderBrowserDialog();
            DialogResult dr = fb.ShowDialog();
            if (dr == DialogResult.OK)
            {
                txtBasePath.Text = fb.SelectedPath;
                CheckEnabled();
            }
            fb = null;
        }

        /// <summary>
        /// Sets the Input Stream for the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetInputStream(object sender, EventArgs e)
        {
            fd = new OpenFileDialog();
            
            //If a base directory is set, start in the example path.
            if (!String.IsNullOrEmpty(BaseAtts.BaseDir))
            {
                fd.InitialDirectory = BaseAtts.StdExamplePath;
            }

            DialogResult dr = fd.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                // The input is kept relative to the "examples" folder, with its extension, because
                // BaseAtts.GetExample resolves it from there.
                txtInputStream.Text = GetFileOnlyFromFilePath(fd.FileName, false, "examples");
                CheckEnabled();
            }
            fd = null;
        }
        /// <summary>
        /// Sets XChain Process/Filter Task for the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetXChainTask(object sender, EventArgs e)
        {
            fd = new OpenFileDialog();


            //If a base directory is set, start in the process path.
            if (!String.IsNullOrEmpty(BaseAtts.BaseDir))
            {
                fd.InitialDirectory = BaseAtts.StdProcessPath;
            }
            
            DialogResult dr = fd.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                // The task is kept as a bare name without its folder or extension. Any subfolder
                // in the chosen path is dropped.
                txtXChainTask.Text = GetFileOnlyFromFilePath(fd.FileName, true, string.Empty);
                CheckEnabled();
            }
            fd = null;
        }
        /// <summary>
        /// Prepares and executes the XChain request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            wbResult.Navigate("about:blank");
            BaseAtts.BaseDir = txtBasePath.Text;
            // These two updates replace the fixed values seeded in the constructor with the real
            // example folder and input file, so the engine sees the file actually chosen. Update
            // assigns by full name, so it also adds the entry if it is not yet there.
            _pr.Update(new IProperty(new ContextPropertyNamespace("http://schemas.microsoft.com/BizTalk/2003/"), new ContextPropertyName("file-propertiesReceiveLocationName"), BaseAtts.StdExamplePath));
            _pr.Update(new IProperty(new ContextPropertyNamespace("http://schemas.microsoft.com/BizTalk/2003/"), new ContextPropertyName("file-propertiesReceivedFileName"), BaseAtts.GetExample(txtInputStream.Text)));

            // A new engine instance and cleared counters are used on every run, so nothing from a
            // previous run's outputs carries over into this one.
            _xcm = new XChainMain();
            _rtnMsg = null;
            _currentMessageNo = 0;
            _maxMessageNo = 0;
            lblCurrentMessageNo.Text = _currentMessageNo.ToString();
            lblMaxMessageNo.Text = _maxMessageNo.ToString();
            // This stream is replaced by a FileStream when encoding is not enforced. The finally
            // block closes whichever stream was assigned last.
            Stream memStream = new MemoryStream();
            try
            {
                //Wrap Stream in a StreamReader and StreamWriter object to force our encoding.
                if (chkEnforceEncoding.Checked)
                {
                    // The reader detects the source encoding from a byte order mark. The writer
                    // re-encodes the text into the chosen character set, so the engine always
                    // receives bytes in that set.
                    StreamReader sr = new StreamReader(BaseAtts.GetExample(txtInputStream.Text), true);
                    // The reader is closed in finally, so an unknown character set or a read
                    // error does not leave the example file open.
                    try
                    {
                        StreamWriter sw = new StreamWriter(memStream, System.Text.Encoding.GetEncoding(txtCharSet.Text));
                        Char[] ca = new Char[32768];
                        Int32 count;
                        // The file is copied in blocks of 32768 chars, so large inputs are never read
                        // in one piece. ReadBlock returns 0 only at the end of the file, which ends
                        // the loop.
                        while((count = sr.ReadBlock(ca, 0, 32768)) > 0)
                        {
                            sw.Write(ca, 0, count);
                        }
                        // Flush must come before the rewind. Without it, buffered text would still be
                        // in the writer and the engine could read an incomplete stream.
                        sw.Flush();
                    }
                    finally
                    {
                        sr.Close();
                    }
                    // The stream is rewound so that the engine reads from the start, not from the
                    // end where the copy left it.
                    memStream.Seek(0, SeekOrigin.Begin);
                }
                else
                {
                    memStream = new FileStream(BaseAtts.GetExample(txtInputStream.Text), FileMode.Open);
                }
                // The same character set name is parsed again here. An unknown name throws, and
                // that error is shown by the general catch below.
                _rtnMsg = _xcm.Execute(_pr, txtContentType.Text, System.Text.Encoding.GetEncoding(txtCharSet.Text), new FQName(txtMessageType.Text), memStream, txtXChainTask.Text, txtBasePath.Text, chkFilter.Checked, chkConserveMemory.Checked);
                if (_rtnMsg != null)
                {
                    //get the Max Messege count
                    _maxMessageNo = _rtnMsg.GetOutputMessageCount;

                    lblMaxMessageNo.Text = _maxMessageNo.ToString();
                    //Display the result from this execution.
                    btnGetNext_Click(null, null);
                    //Only enable the Next button if there are multiple outputs.
                    if (_maxMessageNo > 1)
                    {
                        btnGetNext.Enabled = true;
                    }
                }
                else
                {
                    wbResult.DocumentText = HTMLGenerator.WrapString("Empty Document.");
                }

            }
            //Catch the explicitly handled Stop Condition
            catch (StopCondition sce)
            {
                //If the user decided to override the message type do it now.
                //The reason you'd want to is to just see the body message in your logs and throughput.msg.

                if (!String.IsNullOrEmpty(txtSCMessageTypeOverride.Text))
                {
                    // The message type override is applied before the XML is produced, so the
                    // saved stop condition already carries the overridden type.
                    sce.MessageType = (FQName)txtSCMessageTypeOverride.Text;
                }

                if (!String.IsNullOrEmpty(cmbSCOverride.Text))
                {
                    sce.SetStopConditionHandler(cmbSCOverride.Text);

                }
                //Save out the contents afterwhich display in IE just as you normally would.
                string filePath = _settings.CurrentDirectory + "/result.xml";
                // File.Delete does not throw when the file is missing. Removing the old file first
                // means a stale result cannot stay on screen if the save fails.
                System.IO.File.Delete(filePath);
                CommonFunctions.SaveMessageStringToFile(filePath, sce.GetStopConditionAsXml());
                // The browser shows the saved file through a file URL rather than through
                // DocumentText, so the XML is rendered the same way a normal result is.
                wbResult.Navigate("file://" + filePath);

            }
            //if there was another exception just output the message
            catch (Exception ex)
            {
                // Next is disabled on a general failure because the outputs from this run are
                // either missing or incomplete.
                btnGetNext.Enabled = false;
                wbResult.DocumentText = HTMLGenerator.WrapString(ex.Message + "\n Trace: \n " + ex.StackTrace);
            }
            finally
            {
                memStream.Close();
            }

            // The cursor is reset after the try block rather than inside finally, so it is also
            // reset after a caught exception.
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Handles getting back the next messages provided from the XCMain engine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetNext_Click(object sender, EventArgs e)
        {
            if (_rtnMsg != null)
            {
                //Get the next message
                _currentMessageStream = _rtnMsg.GetNextOutputMessage();

                //If its not null display it
                if (_currentMessageStream != null)
                {
                    // An empty output is shown as text only. It does not advance the counter, and
                    // saving is disabled because there is nothing to save.
                    if (_currentMessageStream.StreamData == null || _currentMessageStream.StreamData.Length == 0)
                    {
                        btnSaveResult.Enabled = false;
                        wbResult.DocumentText = HTMLGenerator.WrapString("Empty Document.");
                    }
                    else
                    {
                        try
                        {
                            //Save out the contents afterwhich display in IE just as you normally would.
                            _currentMessageNo++;
                            lblCurrentMessageNo.Text = _currentMessageNo.ToString();
                            // Next is disabled once the counter reaches the total output count
                            // reported by the engine.
                            if (_currentMessageNo >= _maxMessageNo)
                            {
                                btnGetNext.Enabled = false;
                            }
                            string filePath = _settings.CurrentDirectory + "/result.xml";
                            System.IO.File.Delete(filePath);
                            // The global properties from this engine run are added to the XML, so
                            // the file shows the message together with its context.
                            CommonFunctions.SaveMessageStringToFile(filePath, _currentMessageStream.GetAsXml(_xcm.GetGlobalPropertiesAsXml()));
                            wbResult.Navigate("file://" + filePath);
                            // Saving is enabled only after an output has been shown, because the
                            // save handler reads the current message stream.
                            btnSaveResult.Enabled = true;

                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show("Unable to show results: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Save the settings before closing the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved on every close, including when the form is closed after a failed
            // load.
            _settings.SaveSettings();
            _maxMessageNo = 0;
            _currentMessageNo = 0;
        }

        /// <summary>
        /// Open the Save Scenario... dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveScenario_Click(object sender, EventArgs e)
        {
            FrmSaveScenario frmSave = new FrmSaveScenario();
            frmSave.ShowDialog(this);
        }

        /// <summary>
        /// Global Settings, for the dialogs this window opens
        /// </summary>
        public Settings CurrentSettings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Stores the current setup as a scenario in the settings
        /// </summary>
        /// <param name="group"></param>
        /// <param name="name"></param>
        public void SaveScenario(string group, string name)
        {
            _settings.SaveScenario(group, name, chkFilter.Checked, txtXChainTask.Text, txtInputStream.Text, txtSCMessageTypeOverride.Text, cmbSCOverride.Text, chkSCProcessSpecificHandlers.Checked);
        }

        /// <summary>
        /// Store window size for resizing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestTool_Load(object sender, EventArgs e)
        {
            // The form's size minus the browser pane's size is recorded once at load. The resize
            // handler keeps these margins fixed while the pane grows or shrinks with the window.
            _initWidthOffset = Width - wbResult.Width;
            _initHeightOffset = Height - wbResult.Height;
        }

        /// <summary>
        /// Open The About dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAbout frmAbout = new FrmAbout();
            frmAbout.ShowDialog(this);
        }

        /// <summary>
        /// Open the Function Library Dialog (not implemented)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void functionLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event handler for application window resizing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestTool_Resize(object sender, EventArgs e)
        {
            //Result Window pane will stretch with the window
            wbResult.SetBounds(wbResult.Left, wbResult.Top, this.Width - _initWidthOffset, this.Height - _initHeightOffset);
        }

        /// <summary>
        /// Opens the documentation dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void documentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmDocumentation frmDoc = new FrmDocumentation();
            frmDoc.ShowDocumentation(ref _settings);

            frmDoc.Show(this);
        }

        private void btnSaveResult_Click(object sender, EventArgs e)
        {
            InputBox iBox = new InputBox();
            iBox.ShowDialog(this);
            if (!iBox.cancel)
            {
                // CreateNew throws if the file already exists, so an existing file is never
                // overwritten; the user is told instead.
                Stream writeStream;
                try
                {
                    writeStream = new FileStream(iBox.filename, FileMode.CreateNew, FileAccess.Write);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The file could not be created: " + ex.Message);
                    return;
                }
                // The output is read from its current position. After a run it is decoded as text
                // and then re-encoded into the character set typed in the form.
                StreamReader sr = new StreamReader(_currentMessageStream.StreamData);

                Encoding charEnc = null;

                try
                {
                    // The encoding is checked after the target file has already been created. On
                    // failure only the file stream is closed and the method returns.
                    charEnc = Encoding.GetEncoding(txtCharSet.Text);
                }
                catch (Exception ex)
                {
                    writeStream.Close();
                    MessageBox.Show("The encoding requested is not valid: " + ex.Message);
                    return;
                }
                StreamWriter sw = new StreamWriter(writeStream, charEnc);
                Char[] ca = new Char[32768];
                Int32 count;
                while ((count = sr.ReadBlock(ca, 0, 32768)) > 0)
                {
                    sw.Write(ca, 0, count);
                }
                sw.Flush();
                // Closing the writer also closes the underlying file stream.
                sw.Close();
                MessageBox.Show("The file: " + iBox.filename + " was saved.");

            }
        }

        private void btnViewProcess_Click(object sender, EventArgs e)
        {
            if (txtXChainTask.Text == String.Empty)
            {
                MessageBox.Show("Please choose a process or filter task first.");
                return;
            }
            FrmViewProcess frmViewProcess = new FrmViewProcess();
            // The Is Filter setting decides whether the task name is resolved as a filter or as a
            // process. It must match the setting used when the task runs.
            String path = chkFilter.Checked ? BaseAtts.GetFilter(txtXChainTask.Text) : BaseAtts.GetProcess(txtXChainTask.Text);

            frmViewProcess.wbProcessViewer.Navigate(path);
            frmViewProcess.Show(this);

        }
    }
}
