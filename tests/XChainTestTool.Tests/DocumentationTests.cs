/*
 * Checks that the documentation window builds its tree from the core extension assembly and from
 * an extension compiled during the test. It also checks that selecting a method node writes that
 * node's page to doc.html in the test folder.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.mm.XChain.transform;
using Microsoft.CSharp;
using Xunit;

namespace XChainTestTool.Tests
{
    public class DocumentationTests
    {
        /// <summary>
        /// Returns labels in tree order, so each Equal assertion checks order as well as content.
        /// </summary>
        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void TheTreeDocumentsCoreAndExtensionsAndANodesPageGoesToDocHtml()
        {
            // Two extensions are configured: core with an empty filename and other with filename
            // Other, both under base path ".".
            using (Harness h = new Harness("<settings><basepath>.</basepath><extensions><extension name=\"core\" filename=\"\" /><extension name=\"other\" filename=\"Other\" /></extensions></settings>"))
            {
                // Other.dll references the assembly holding XSLTExtensions, so the
                // MethodDocumentation attribute resolves.
                Directory.CreateDirectory(Path.Combine(h.Folder, "subtasks", "other"));
                // An extension function whose first attribute is not its documentation
                new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(new[] { typeof(XSLTExtensions).Assembly.Location }, Path.Combine(h.Folder, "subtasks", "other", "Other.dll")),
                    "public class TskOther { [System.Obsolete, com.mm.XChain.attributes.MethodDocumentation(TaskType = \"Function\", TaskCategory = \"Text\", TaskDescription = \"Old.\")] public static string Old(string text) { return text; } }");
                // This sample file is what produces the Examples link asserted at the end.
                h.Write("syntaxsamples/Token-sample.xsl", "<xsl:stylesheet/>");
                h.Start();
                h.Click("documentationToolStripMenuItem_Click");
                // Single also asserts that exactly one documentation window is open.
                TreeView tree = Harness.Get<TreeView>(Application.OpenForms.OfType<FrmDocumentation>().Single(), "docTree");

                Assert.Equal(new[] { "core", "other" }, Texts(tree.Nodes));
                TreeNode core = tree.Nodes[0];
                // Replace, which has no associated task type, sits under General, and Token's
                // TskSplit shows as Split.
                Assert.Equal(new[] { "General", "Split" }, Texts(core.Nodes));
                Assert.Equal(new[] { "Replace" }, Texts(core.Nodes[0].Nodes));
                Assert.Equal(new[] { "Properties", "Methods" }, Texts(core.Nodes[1].Nodes));
                Assert.Equal(new[] { "Separator", "Position" }, Texts(core.Nodes[1].Nodes[0].Nodes));
                Assert.Equal(new[] { "Properties", "Methods" }, Texts(tree.Nodes[1].Nodes));
                // Old is listed even though Obsolete precedes its documentation attribute, so
                // lookup is not by position.
                Assert.Equal(new[] { "Old" }, Texts(tree.Nodes[1].Nodes[1].Nodes));
                Assert.Contains("<p>Old.</p>", (string)tree.Nodes[1].Nodes[1].Nodes[0].Tag);

                // This is Token, the first method under Split. Selecting it writes the page that
                // is read next.
                tree.SelectedNode = core.Nodes[1].Nodes[1].Nodes[0];
                string page = h.Read("doc.html");
                Assert.Contains("<H1>Token</H1>", page);
                Assert.Contains("<tr><td>Task Name:</td><td>xc:Token</td></tr>", page);
                // Token's position parameter leaves Optional unset, so the row shows False.
                Assert.Contains("<tr class=\"row\"><td>position</td><td>number</td><td>False</td>", page);
                Assert.Contains("<h3>Examples</h3><br><a href=\"file://./syntaxsamples/Token-sample.xsl\">", page);
            }
        }
    }
}
