/*
 * Each test builds a fresh working folder through Harness, starts the main window in it, fills its
 * boxes and fires its handlers, and answers any modal dialogs through AnswerDialogs. The tests
 * then check what the window wrote (result.xml, saved files, settings.xml), its counter labels,
 * which buttons are enabled, and the static BaseAtts paths. The harness changes the current folder
 * and the assembly turns off parallel test runs, so these tests run one at a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.mm.XChain.configuration;
using Xunit;

namespace XChainTestTool.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The first message the sample task produces from orders.xml; the run and the save tests
        /// both compare against it.
        /// </summary>
        private const string FirstInvoice = "<invoice id=\"1\"><firstname>John</firstname><lastname>Smith</lastname><total>12,50</total></invoice>";

        /// <summary>
        /// Runs the Execute handler by reflection rather than clicking the button, so it runs even
        /// while btnExecute is still disabled.
        /// </summary>
        private static void Execute(Harness h, string task, string input)
        {
            h.Get<TextBox>("txtXChainTask").Text = task;
            h.Get<TextBox>("txtInputStream").Text = input;
            h.Click("btnExecute_Click");
        }

        /// <summary>
        /// Joins the two counter labels, so "1" and "2" read "1 of 2".
        /// </summary>
        private static string Counter(Harness h)
        {
            return h.Get<Label>("lblCurrentMessageNo").Text + " of " + h.Get<Label>("lblMaxMessageNo").Text;
        }

        [Fact]
        public void StartLoadsTheSettingsOrStartsPlain()
        {
            using (Harness h = new Harness())
            {
                // An empty list of dialog titles means the window started without showing any
                // dialog; the copied sample settings give the base path ".".
                Assert.Empty(Harness.AnswerDialogs(d => { }, () => h.Start()));
                Assert.Equal(".", h.Get<TextBox>("txtBasePath").Text);
                // The first window is disposed and settings.xml deleted, so the second start runs
                // with no settings file and still shows no dialog.
                h.Form.Dispose();
                File.Delete(Path.Combine(h.Folder, "settings.xml"));
                Assert.Empty(Harness.AnswerDialogs(d => { }, () => h.Start()));
            }
        }

        [Fact]
        public void StartWithSettingsThatAreNotXmlSaysErrorLoadingSettings()
        {
            // The settings text is cut off mid-element and is not XML, so the only dialog shown is
            // the load error.
            using (Harness h = new Harness("<settings><basepath>."))
            {
                Assert.Equal(new[] { "Error Loading Settings" }, Harness.AnswerDialogs(d => { }, () => h.Start()));
            }
        }

        [Fact]
        public void TheBasePathTypedOrChosenIsTheEnginesBaseFolder()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                // Setting the text alone moves the engine's folders: the process path becomes the
                // new base folder plus "process/".
                h.Get<TextBox>("txtBasePath").Text = h.Folder;
                Assert.Equal(Path.Combine(h.Folder, "process") + "/", BaseAtts.StdProcessPath);
                // The answer sets the chosen folder on the window's private FolderBrowserDialog
                // field and marks the open dialog OK, so the browse handler takes that folder.
                Harness.AnswerDialogs(d =>
                {
                    ((FolderBrowserDialog)Harness.Field(h.Form, "fb")).SelectedPath = "/tmp";
                    d.DialogResult = DialogResult.OK;
                }, () => h.Get<Button>("btnBrowseC").PerformClick());
                Assert.Equal("/tmp", h.Get<TextBox>("txtBasePath").Text);
                Assert.Equal("/tmp", BaseAtts.BaseDir);
            }
        }

        [Fact]
        public void TheFileDialogsOpenInTheTaskAndExampleFoldersAndFillInTheNames()
        {
            using (Harness h = new Harness())
            {
                // An input file in a subfolder of examples, to show that the relative part below
                // examples is kept.
                h.Write("examples/2024/in.xml", "<orders/>");
                h.Start();
                // Picking invoices.xsl fills the task box without its extension; Execute stays
                // disabled because no input is chosen yet.
                Harness.AnswerDialogs(Harness.TypeFileName("invoices.xsl"), () => h.Get<Button>("btnBrowseB").PerformClick());
                Assert.Equal("invoices", h.Get<TextBox>("txtXChainTask").Text);
                Assert.False(h.Get<Button>("btnExecute").Enabled);
                Harness.AnswerDialogs(Harness.TypeFileName("2024/in.xml"), () => h.Get<Button>("btnBrowseA").PerformClick());
                // A file below the examples folder is shown by its path relative to that folder,
                // with backslash separators.
                Assert.Equal("2024\\in.xml", h.Get<TextBox>("txtInputStream").Text);
                Assert.True(h.Get<Button>("btnExecute").Enabled);
                string outside = h.Write("other/in.xml", "<orders/>");
                // A file outside examples keeps its full path, with every slash turned into a
                // backslash.
                Harness.AnswerDialogs(Harness.TypeFileName(outside), () => h.Get<Button>("btnBrowseA").PerformClick());
                Assert.Equal(outside.Replace('/', '\\'), h.Get<TextBox>("txtInputStream").Text);
            }
        }

        [Fact]
        public void ExecuteShowsTheFirstOutputAndGetNextResultTheRest()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                Execute(h, "invoices", "orders.xml");
                string result = h.Read("result.xml");
                // result.xml carries the global properties first, then the message; the received
                // file name and location are built from the base path "." and the examples folder.
                Assert.StartsWith("<result><globalproperties><task>invoices</task><isfilter>False</isfilter><messagetype>http://xchain#test</messagetype><contenttype>text/xml</contenttype><charset>utf-8</charset>", result);
                Assert.Contains("<receivedfilename>./examples/orders.xml</receivedfilename><receivelocation>./examples/</receivelocation></globalproperties><message>" + FirstInvoice + "</message></result>", result);
                Assert.Equal("1 of 2", Counter(h));
                Assert.True(h.Get<Button>("btnGetNext").Enabled);

                // Get Next shows the second and last output, after which the button is disabled.
                h.Get<Button>("btnGetNext").PerformClick();
                Assert.Contains("<message><invoice id=\"2\"><firstname>Mary</firstname>", h.Read("result.xml"));
                Assert.Equal("2 of 2", Counter(h));
                Assert.False(h.Get<Button>("btnGetNext").Enabled);
            }
        }

        [Fact]
        public void EnforceEncodingReencodesTheInputIntoTheCharset()
        {
            using (Harness h = new Harness())
            {
                // The input holds non-ASCII letters, so forcing ISO-8859-1 checks that they
                // survive the re-encoding.
                h.Write("examples/latin.xml", "<orders><order id=\"1\"><customer>Brontë; Zoë</customer><total>1</total></order></orders>");
                h.Start();
                h.Get<TextBox>("txtCharSet").Text = "ISO-8859-1";
                h.Get<CheckBox>("chkEnforceEncoding").Checked = true;
                Execute(h, "invoices", "latin.xml");
                // The charset is written in lower case even though it was typed in upper case.
                Assert.Contains("<charset>iso-8859-1</charset>", h.Read("result.xml"));
                Assert.Contains("<firstname>Zoë</firstname><lastname>Brontë</lastname>", h.Read("result.xml"));
            }
        }

        [Fact]
        public void AFailedRunLeavesGetNextResultDisabled()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                Execute(h, "invoices", "orders.xml");
                // A good run comes first, so the failed second run must reset the counter and the
                // Get Next button left over from it.
                h.Get<TextBox>("txtCharSet").Text = "no-such-charset";
                h.Click("btnExecute_Click");
                Assert.Equal("0 of 0", Counter(h));
                Assert.False(h.Get<Button>("btnGetNext").Enabled);
            }
        }

        [Fact]
        public void AStopConditionIsWrittenWithItsOverrides()
        {
            using (Harness h = new Harness())
            {
                // An input with no orders makes the task stop instead of producing a message.
                h.Write("examples/none.xml", "<orders/>");
                h.Start();
                h.Get<TextBox>("txtSCMessageTypeOverride").Text = "http://xchain#error";
                h.Get<ComboBox>("cmbSCOverride").Text = "SCOM";
                Execute(h, "invoices", "none.xml");
                // The whole result file is the stop condition, carrying the message type and
                // handler typed as overrides.
                Assert.Equal("<stopcondition><reason>No orders in the input.</reason><messagetype>http://xchain#error</messagetype><handler>SCOM</handler></stopcondition>", h.Read("result.xml"));
            }
        }

        [Fact]
        public void SaveResultToFileWritesTheNameGivenAndNeitherCancelNorAnExistingNameWritesAnything()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                Execute(h, "invoices", "orders.xml");
                // Answering nothing lets AnswerDialogs close the name dialog, which counts as
                // cancel, and no file is written.
                Harness.AnswerDialogs(d => { }, () => h.Get<Button>("btnSaveResult").PerformClick());
                Assert.False(File.Exists(Path.Combine(h.Folder, "saved.xml")));

                // Only the InputBox is filled in; any other dialog is just closed.
                Action<Form> saveAs = d =>
                {
                    if (d is InputBox)
                    {
                        Harness.Get<TextBox>(d, "txtFileName").Text = "saved.xml";
                        Harness.Get<Button>(d, "btnOK").PerformClick();
                    }
                };
                Harness.AnswerDialogs(saveAs, () => h.Get<Button>("btnSaveResult").PerformClick());
                Assert.Equal(FirstInvoice, h.Read("saved.xml"));

                // Saving again under the same name opens a second dialog, and the file keeps its
                // first content.
                Assert.Equal(2, Harness.AnswerDialogs(saveAs, () => h.Get<Button>("btnSaveResult").PerformClick()).Count);
                Assert.Equal(FirstInvoice, h.Read("saved.xml"));
            }
        }
    
        [Fact]
        public void ViewProcessShowsTheTaskOrAsksForOne()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                // With no task chosen, the button shows one dialog and no view window opens.
                Assert.Single(Harness.AnswerDialogs(d => { }, () => h.Get<Button>("btnViewProcess").PerformClick()));
                Assert.Empty(Application.OpenForms.OfType<FrmViewProcess>());
                h.Get<TextBox>("txtXChainTask").Text = "invoices";
                h.Get<Button>("btnViewProcess").PerformClick();
                Assert.Single(Application.OpenForms.OfType<FrmViewProcess>());
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndOkClosesIt()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                string version = null;
                // The dialog's version label is read before OK is clicked, since the dialog is
                // gone once the action returns.
                Assert.Equal(new[] { "About" }, Harness.AnswerDialogs(d =>
                {
                    version = Harness.Get<Label>(d, "lblVersion").Text;
                    Harness.Get<Button>(d, "btnOK").PerformClick();
                }, () => h.Click("aboutToolStripMenuItem_Click")));
                Assert.Equal("Version 1.0.0.0", version);
            }
        }

        [Fact]
        public void SaveScenarioStoresTheSetupUnderItsGroupAndName()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                h.Get<CheckBox>("chkFilter").Checked = true;
                h.Get<TextBox>("txtXChainTask").Text = "invoices";
                h.Get<TextBox>("txtInputStream").Text = "orders.xml";
                h.Get<TextBox>("txtSCMessageTypeOverride").Text = "http://xchain#error";
                h.Get<ComboBox>("cmbSCOverride").Text = "SCNM";
                h.Get<CheckBox>("chkSCProcessSpecificHandlers").Checked = true;
                object[] groupsOffered = null;
                // The same group and name are saved twice; groupsOffered keeps only the list seen
                // on the second save.
                for (int i = 0; i < 2; i++)
                {
                    Harness.AnswerDialogs(d =>
                    {
                        ComboBox groups = Harness.Get<ComboBox>(d, "cmbGroup");
                        groupsOffered = groups.Items.Cast<object>().ToArray();
                        groups.Text = "orders";
                        Harness.Get<TextBox>(d, "txtName").Text = "first";
                        Harness.Get<Button>(d, "btnOK").PerformClick();
                    }, () => h.Get<Button>("btnSaveScenario").PerformClick());
                }
                // The group saved the first time is offered once, not twice.
                Assert.Equal(new object[] { "orders" }, groupsOffered);
                // Closing the window is what writes settings.xml.
                h.Form.Close();

                // Only one scenario entry is stored, with every override written as an attribute.
                Assert.Contains("<scenarios><scenario Group=\"orders\" Name=\"first\" IsFilter=\"True\" XchainTask=\"invoices\" InputFile=\"orders.xml\" SCMessageTypeOVR=\"http://xchain#error\" SCHandlerOVR=\"SCNM\" AllowProcessSpecOVR=\"True\"/></scenarios>", h.Read("settings.xml"));
                string message;
                // The file still loads, whereas a settings file holding the same scenario twice
                // fails to load.
                Assert.Equal(Settings.SettingsLoadResult.SettingsLoaded, new Settings().LoadSettings(out message));
            }
        }

        [Fact]
        public void ResizingMovesTheResultAndDocumentationPanesWithTheWindow()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                Control result = h.Get<WebBrowser>("wbResult");
                Size before = result.Size;
                h.Form.Size += new Size(100, 50);
                // The result pane grows by exactly the amount the window grows.
                Assert.Equal(before + new Size(100, 50), result.Size);

                h.Click("documentationToolStripMenuItem_Click");
                FrmDocumentation documentation = Application.OpenForms.OfType<FrmDocumentation>().Single();
                Control tree = Harness.Get<TreeView>(documentation, "docTree");
                Control page = Harness.Get<WebBrowser>(documentation, "docWeb");
                int treeHeight = tree.Height;
                Size pageSize = page.Size;
                documentation.Size += new Size(100, 50);
                // In the documentation window the tree grows only in height, while the page grows
                // in both width and height.
                Assert.Equal(treeHeight + 50, tree.Height);
                Assert.Equal(pageSize + new Size(100, 50), page.Size);
            }
        }
    }
}
