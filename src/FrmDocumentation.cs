/*
 * Builds a browsable reference for XSLT extension methods. For each extension named in the
 * settings, it reflects over one type: the first exported type of a DLL, or the built-in
 * XSLTExtensions for "core". It adds tree nodes for that type's properties, fields and methods and
 * stores a generated HTML page in each node's Tag. ShowDocumentation must be called with loaded
 * settings before the tree has content. Selecting a node then writes its Tag to doc.html in the
 * settings' current directory and points the embedded browser at that file; core methods are
 * grouped by the task type their MethodDocumentation attribute names, with the rest under
 * "General".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using com.mm.XChain.transform;
using com.mm.XChain.attributes;
using com.mm.XChain.configuration;
using com.mm.XChain.types;

namespace XChainTestTool
{
  public class FrmDocumentation : Form
  {
    private Dictionary<string, string> _taskDocumentatonByHashKey;
    /// <summary>
    /// Kept from ShowDocumentation so that node selection can find the directory for doc.html; the
    /// tree is empty until that call, so nothing selects a node before it is set.
    /// </summary>
    private Settings _settings;
    /// <summary>
    /// Gap between the form size and the browser size, captured on Load and reapplied on Resize so
    /// the controls keep fixed margins. For example, a form 742 wide with a browser 459 wide gives
    /// 283, so widening the form to 1000 makes the browser 717.
    /// </summary>
    private int _initWidthOffset;
    private int _initHeightOffset;

    private IContainer components = null;
    private TreeView docTree;
    private TextBox txtAddress;
    private WebBrowser docWeb;
    private Button btnBack;

    /// <summary>
    /// Shown when the selected node has no Tag, such as an extension root or a Properties, Methods
    /// or General grouping node.
    /// </summary>
    private string defaultTxt = "<html><body>Select an extension from the tree list to see possible methods and documentation for each method.</body></html>";

    public FrmDocumentation()
    {
      InitializeComponent();
    }

    private void FrmDocumentation_Load(object sender, EventArgs e)
    {
      // Measured against the designer layout, so the offsets hold the starting margins that Resize
      // keeps.
      _initWidthOffset = this.Width - docWeb.Width;
      _initHeightOffset = this.Height - docWeb.Height;
      // The designer starts the browser with navigation off, and it is switched on here so
      // Navigate and the sample file links work.
      docWeb.AllowNavigation = true;
    }

    private void FrmDocumentation_Resize(object sender, EventArgs e)
    {
      // The tree keeps its left, top and width and only follows the form's height, while the
      // browser stretches in both directions.
      docTree.SetBounds(docTree.Left, docTree.Top, docTree.Width, this.Height - _initHeightOffset);
      docWeb.SetBounds(docWeb.Left, docWeb.Top, this.Width - _initWidthOffset, this.Height - _initHeightOffset);
    }

    /// <summary>
    /// Any name other than "core" in any casing is loaded from StdSubTaskPath + name + "\" +
    /// fileName + ".dll", and the first exported type of that assembly is used. For example, name
    /// "Text" with file "TextTask" loads StdSubTaskPath + "Text\TextTask.dll". When the assembly
    /// exports several types, the order of GetExportedTypes decides which one is documented.
    /// </summary>
    private Type GetExportedType(string extensionName, string extensionFileName)
    {
      Type[] result = null;

      if (!(extensionName.ToUpper().Equals("CORE")))
      {

        ExistingFilePath extensionAssemblyFile = new ExistingFilePath(String.Concat(BaseAtts.StdSubTaskPath, extensionName, @"\", extensionFileName, @".dll"));
        Assembly extensionAssembly = Assembly.LoadFrom(extensionAssemblyFile.Value);
        result = extensionAssembly.GetExportedTypes();
      }
      else
      {
        result = new Type[1];
        result[0] = typeof(XSLTExtensions);
      }

      if (result == null)
      {
        return null;
      }

      return result[0];
    }

    /// <summary>
    /// Builds a full HTML page for one method. It always starts with a header table. When a
    /// MethodDocumentation attribute is present (inherited ones included), it adds the task type,
    /// category, prefixed task name and purpose, and it searches for sample files. The parameter
    /// table and the example links follow.
    /// </summary>
    private string GetMethodDocumentation(string extensionName, MethodInfo method)
    {
      string[] examples = null;

      string buffer = "<html><head><style>table { font-family: verdana; font-size:12px}  tr.header { background-color: darkblue; color: white; font-weight: bold; } p { color: blue }</style></head><body>";
      buffer += "<H1>" + method.Name + "</H1><table>";
      buffer += CommonFunctions.Get2ColumnHtmlRow("Extension Name:", extensionName);
      buffer += CommonFunctions.Get2ColumnHtmlRow("Method Name:", method.Name);

      object[] customAttributes = method.GetCustomAttributes(typeof(MethodDocumentation), true);
      int tagCount = customAttributes.Length;

      // customAttributes is never null here, so only the count matters; it holds only
      // MethodDocumentation attributes, so other attributes on the method are passed over.
      if ((customAttributes != null) && (tagCount > 0))
      {
        // When several attributes are applied, only the first is used.
        MethodDocumentation methodAttributes = (MethodDocumentation)customAttributes[0];
        buffer += CommonFunctions.Get2ColumnHtmlRow("Task Type:", methodAttributes.TaskType.ToString());
        buffer += CommonFunctions.Get2ColumnHtmlRow("Task Category:", methodAttributes.TaskCategory.ToString());
        // The task name is shown as prefix:method, so a prefix "xc" and a method "Split" give
        // "xc:Split".
        buffer += CommonFunctions.Get2ColumnHtmlRow("Task Name:", methodAttributes.XsltPrefix + ":" + method.Name);
        buffer += "</table><br><br><br>";
        buffer += "<h2>Purpose</h2><p>" + methodAttributes.TaskDescription + "</p><br><br><table border=1>";

        // Any failure while listing samples is swallowed and leaves examples null, so the page is
        // built without an Examples section.
        try
        {
          // For a method "Split" this lists the files in the samples folder matching "*Split*".
          examples = Directory.GetFiles(BaseAtts.StdSyntaxSamplesPath, "*" + method.Name + "*");
        }
        catch { }
      }
      else
      {
        buffer += "</table><br><br>";
      }

      buffer += GetParametersDocumentation(method);

      if ((examples != null) && (examples.Length > 0))
      {
        buffer += "<h3>Examples</h3>";

        // Samples are listed one link per line, in the order Directory.GetFiles returns them.
        foreach (string sample in examples)
        {
          buffer += "<br>" + "<a href=\"file://" + CommonFunctions.ReverseSlash(sample) + "\">" + CommonFunctions.RightBack(sample, '\\') + "</a>";
        }
      }

      buffer += "</body></html>";

      return buffer;
    }

    private string GetParametersHeader()
    {
      return "<tr class=\"header\"><td>Parameter Name:</td><td>Accepted Input Type:</td><td>Optional:</td><td>Default Value:</td><td>Allow Reuse</td><td>Description:</td></tr>";
    }

    /// <summary>
    /// Emits one row with the parameter name plus five cells from its first ParameterDocumentation
    /// attribute, or five empty cells when it has none. Either way each row matches the six columns
    /// of GetParametersHeader.
    /// </summary>
    private string GetParameterDocumentation(ParameterInfo parameterInfo)
    {
      string buffer = "<tr class=\"row\"><td>" + parameterInfo.Name + "</td>";

      object[] customAttribs = parameterInfo.GetCustomAttributes(typeof(ParameterDocumentation), false);

      if ((customAttribs != null) && (customAttribs.Length > 0))
      {
        buffer += "<td>" + ((ParameterDocumentation)customAttribs[0]).AcceptedType + "</td>";
        buffer += "<td>" + ((ParameterDocumentation)customAttribs[0]).Optional.ToString() + "</td>";
        buffer += "<td>" + ((ParameterDocumentation)customAttribs[0]).DefaultValue + "</td>";
        buffer += "<td>" + ((ParameterDocumentation)customAttribs[0]).AllowsReuse + "</td>";
        buffer += "<td>" + ((ParameterDocumentation)customAttribs[0]).Description + "</td>";
      }
      else
      {
        buffer += "<td></td><td></td><td></td><td></td><td></td>";
      }

      buffer += "</tr>";

      return buffer;
    }

    /// <summary>
    /// Page for a property or field; fields are always reported as readable, and as writable unless
    /// they are read-only.
    /// </summary>
    private string GetMemberDocumentation(MemberInfo memberInfo, object[] customAttributes)
    {
      string bufferPropOrField = "<html><head><style>table { font-family: verdana; font-size:12px}  tr.header { background-color: darkblue; color: white; font-weight: bold; } p { color: blue }</style></head><body>";
      bufferPropOrField += "<H1>" + memberInfo.Name + "</H1>";
      bufferPropOrField += "<p><b>Can be read using get:</b> " + (memberInfo.MemberType == MemberTypes.Property ? ((PropertyInfo)memberInfo).CanRead.ToString() : "true") + "</p>";
      bufferPropOrField += "<p><b>Can be written using set:</b> " + (memberInfo.MemberType == MemberTypes.Property ? ((PropertyInfo)memberInfo).CanWrite.ToString() : (((FieldInfo)memberInfo).IsInitOnly ? "false" : "true")) + "</p>";
      bufferPropOrField += "<table border=1>";
      bufferPropOrField += GetParametersHeader();

      // Only the ParameterDocumentation attributes are read, so other attributes on the member
      // are passed over.
      customAttributes = Array.FindAll(customAttributes, attribute => attribute is ParameterDocumentation);

      if ((customAttributes != null) && (customAttributes.Length > 0))
      {
        // The row is labelled with the member name and reuses the parameter table's columns for
        // the member's own attribute values.
        bufferPropOrField += "<tr class=\"row\"><td>" + memberInfo.Name + "</td>";
        bufferPropOrField += "<td>" + ((ParameterDocumentation)customAttributes[0]).AcceptedType + "</td>";
        bufferPropOrField += "<td>" + ((ParameterDocumentation)customAttributes[0]).Optional.ToString() + "</td>";
        bufferPropOrField += "<td>" + ((ParameterDocumentation)customAttributes[0]).DefaultValue + "</td>";
        bufferPropOrField += "<td>" + ((ParameterDocumentation)customAttributes[0]).AllowsReuse + "</td>";
        bufferPropOrField += "<td>" + ((ParameterDocumentation)customAttributes[0]).Description + "</td>";
      }

      bufferPropOrField += "</tr></table></body></html>";

      return bufferPropOrField;
    }

    /// <summary>
    /// Returns an empty string for a method with no parameters, so no table is emitted; otherwise
    /// it writes one row per parameter in declaration order.
    /// </summary>
    private string GetParametersDocumentation(MethodInfo methodInfo)
    {
      string result = string.Empty;

      ParameterInfo[] parameters = methodInfo.GetParameters();
      int totalParms = parameters.Length;

      if (totalParms > 0)
      {
        result += "<table border=1>" + GetParametersHeader();

        foreach (ParameterInfo parm in parameters)
        {
          result += GetParameterDocumentation(parm);
        }

        result += "</table>";
      }

      return result;
    }

    /// <summary>
    /// Adds a node for a property only when the property has at least one custom attribute of any
    /// kind, so an unattributed property is skipped together with everything beneath it. For an
    /// added property, it recurses into the public instance properties declared by the property's
    /// type and nests them under the new node; a sealed type such as string ends the recursion.
    /// </summary>
    private void getPropertyDocumentation(PropertyInfo taskProperty, TreeNode propertiesNode)
    {
      TreeNode propOrField = new TreeNode();
      propOrField.Text = taskProperty.Name;

      object[] customPropAttributes = taskProperty.GetCustomAttributes(false);

      if ((customPropAttributes != null) && (customPropAttributes.Length > 0))
      {
        propOrField.Tag = GetMemberDocumentation(taskProperty, customPropAttributes);

        propertiesNode.Nodes.Add(propOrField);

        Type propertyCustomType = taskProperty.PropertyType;

        if (!propertyCustomType.IsSealed)
        {
          PropertyInfo[] innerProperties = propertyCustomType.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);
          foreach (PropertyInfo innerTaskProperty in innerProperties)
          {
            getPropertyDocumentation(innerTaskProperty, propOrField);
          }
        }
      }
    }

    /// <summary>
    /// Documents a DLL-loaded extension type. Every declared public instance property and field
    /// goes under Properties, with or without attributes, and every declared public static method
    /// goes under Methods. A failure in the member pass is swallowed and keeps the nodes already
    /// added; a failure in the method pass is rethrown with the extension name.
    /// </summary>
    private void BuildDocumentationForSubTaskExtension(string extensionName, Type exportedType, TreeNode extensionAppendNode)
    {
      TreeNode taskProperties = new TreeNode();
      taskProperties.Text = "Properties";
      // The grouping nodes are added before reflection, so they appear even when the type has no
      // members.
      extensionAppendNode.Nodes.Add(taskProperties);

      TreeNode taskMethods = new TreeNode();
      taskMethods.Text = "Methods";
      extensionAppendNode.Nodes.Add(taskMethods);

      try
      {
        PropertyInfo[] props = exportedType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        foreach (PropertyInfo property in props)
        {
          TreeNode propOrField = new TreeNode();
          propOrField.Text = property.Name;

          propOrField.Tag = GetMemberDocumentation(property, property.GetCustomAttributes(false));

          taskProperties.Nodes.Add(propOrField);
        }

        FieldInfo[] fields = exportedType.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        foreach (FieldInfo field in fields)
        {
          TreeNode propOrField = new TreeNode();
          propOrField.Text = field.Name;

          propOrField.Tag = GetMemberDocumentation(field, field.GetCustomAttributes(false));

          taskProperties.Nodes.Add(propOrField);
        }
      }
      catch { }

      try
      {
        // Instance methods and inherited methods are left out; only static methods declared on the
        // type itself are listed.
        MethodInfo[] methods = exportedType.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
        foreach (MethodInfo method in methods)
        {
          TreeNode newMethod = new TreeNode();
          newMethod.Text = method.Name;
          newMethod.Tag = GetMethodDocumentation(extensionName, method);

          taskMethods.Nodes.Add(newMethod);
        }
      }
      catch (Exception ex)
      {
        throw new Exception("Unable to show documentation for: " + extensionName + " due to: " + ex.Message);
      }
    }

    /// <summary>
    /// Documents one task type tied to core methods. Its properties go through
    /// getPropertyDocumentation, so only attributed ones appear, along with their nested
    /// properties. Its fields are listed directly. From the full core method list, only methods
    /// whose MethodDocumentation names this type by full name go under Methods.
    /// </summary>
    private void BuildDocumentationForCoreSubTask(string extensionName, Type exportedType, MethodInfo[] methodsInfo, TreeNode extensionAppendNode)
    {
      TreeNode taskProperties = new TreeNode();
      taskProperties.Text = "Properties";
      extensionAppendNode.Nodes.Add(taskProperties);

      TreeNode taskMethods = new TreeNode();
      taskMethods.Text = "Methods";
      extensionAppendNode.Nodes.Add(taskMethods);

      try
      {
        PropertyInfo[] props = exportedType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        foreach (PropertyInfo property in props)
        {
          getPropertyDocumentation(property, taskProperties);
        }

        FieldInfo[] fields = exportedType.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        foreach (FieldInfo field in fields)
        {
          TreeNode propOrField = new TreeNode();
          propOrField.Text = field.Name;

          propOrField.Tag = GetMemberDocumentation(field, field.GetCustomAttributes(false));

          taskProperties.Nodes.Add(propOrField);
        }
      }
      catch { }

      try
      {
        foreach (MethodInfo method in methodsInfo)
        {
          object[] customAttributes = method.GetCustomAttributes(typeof(MethodDocumentation), false);
          if ((customAttributes != null) && (customAttributes.Length > 0))
          {
            Type associatedType = ((MethodDocumentation)customAttributes[0]).AssociatedITaskTypeName;

            if ((associatedType != null) && (exportedType.FullName == associatedType.FullName))
            {
              TreeNode newMethod = new TreeNode();
              newMethod.Text = method.Name;
              newMethod.Tag = GetMethodDocumentation(extensionName, method);

              taskMethods.Nodes.Add(newMethod);
            }
          }
        }
      }
      catch (Exception ex)
      {
        throw new Exception("Unable to show documentation for: " + extensionName + " due to: " + ex.Message);
      }
    }

    /// <summary>
    /// Adds one root node per configured extension, in the dictionary's key order. It does not
    /// clear docTree, so a second call appends another set of roots. An exception while building a
    /// non-core extension propagates out and stops the remaining extensions.
    /// </summary>
    public void ShowDocumentation(ref Settings settings)
    {
      _settings = settings;

      _taskDocumentatonByHashKey = new Dictionary<string, string>();

      foreach (string extensionName in settings.ListOfExtensions.Keys)
      {
        TreeNode rootNode = new TreeNode();
        rootNode.Text = extensionName;
        docTree.Nodes.Add(rootNode);

        // "core" in any casing is the engine's own XSLTExtensions, as in GetExportedType.
        if (extensionName.ToUpper() != "CORE")
        {
          // The dictionary value is the DLL file name without its extension, which GetExportedType
          // combines with the extension name into a path.
          BuildDocumentationForSubTaskExtension(extensionName, this.GetExportedType(extensionName, settings.ListOfExtensions[extensionName]), rootNode);
        }
        else
        {
          Type[] xsltExtensions = new Type[1];
          xsltExtensions[0] = typeof(XSLTExtensions);

          TreeNode coreNodes = new TreeNode();
          coreNodes.Text = "General";
          rootNode.Nodes.Add(coreNodes);


          // Keyed by the associated type's full name, so each task type gets one node and one
          // BuildDocumentationForCoreSubTask call even when several methods name it.
          Dictionary<string, TreeNode> seen = new Dictionary<string, TreeNode>();

          // Unlike the lookup for other extensions, this one includes inherited public static
          // methods. The same array is passed on, so each task type can pick out its own methods.
          MethodInfo[] methods = xsltExtensions[0].GetMethods(BindingFlags.Public | BindingFlags.Static);
          foreach (MethodInfo method in methods)
          {
            // A node is made for every method, but only a method whose attribute names no task
            // type is attached, under General. Methods tied to a type are added by
            // BuildDocumentationForCoreSubTask, and methods without the attribute appear nowhere.
            TreeNode newMethod = new TreeNode();
            newMethod.Text = method.Name;
            newMethod.Tag = GetMethodDocumentation(extensionName, method);

            object[] customAttributes = method.GetCustomAttributes(typeof(MethodDocumentation), false);
            if ((customAttributes != null) && (customAttributes.Length > 0))
            {
              Type associatedType = ((MethodDocumentation)customAttributes[0]).AssociatedITaskTypeName;

              if (associatedType == null)
              {
                coreNodes.Nodes.Add(newMethod);
              }
              else
              {
                if (!seen.ContainsKey(associatedType.FullName))
                {
                  TreeNode scenarioType = new TreeNode();
                  // Drops the first three characters of the type name, so a 10-character name
                  // keeps its last 7.
                  scenarioType.Text = associatedType.Name.Substring(3, associatedType.Name.Length - 3);
                  rootNode.Nodes.Add(scenarioType);

                  seen.Add(associatedType.FullName, scenarioType);

                  BuildDocumentationForCoreSubTask(extensionName, associatedType, methods, scenarioType);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Writes the selected node's HTML to doc.html and navigates to it by file URL; every selection
    /// overwrites that same file. File.Delete does nothing when the file is absent, so the first
    /// selection works as well.
    /// </summary>
    private void docTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (docTree.SelectedNode.Tag != null)
      {
        string htmlFileName = _settings.CurrentDirectory + "/doc.html";

        File.Delete(htmlFileName);
        CommonFunctions.SaveMessageStringToFile(htmlFileName, docTree.SelectedNode.Tag.ToString());

        docWeb.Navigate("file://" + htmlFileName);
      }
      else
      {
        docWeb.DocumentText = defaultTxt;
      }
    }

    private void docWeb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      // Shows only the path part of the loaded URL, so the scheme, host and any query string are
      // not displayed.
      txtAddress.Text = e.Url.AbsolutePath;
    }

    private void btnBack_Click(object sender, EventArgs e)
    {
      // GoBack does nothing and returns false when there is no history.
      docWeb.GoBack();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the tree on the left, the back button between the tree and the browser, and the
    /// read-only address box above the browser.
    /// </summary>
    private void InitializeComponent()
    {
      this.docTree = new TreeView();
      this.docWeb = new WebBrowser();
      this.txtAddress = new TextBox();
      this.btnBack = new Button();
      this.SuspendLayout();

      this.docTree.Location = new Point(12, 14);
      this.docTree.Name = "docTree";
      this.docTree.Size = new Size(209, 503);
      this.docTree.TabIndex = 4;
      this.docTree.AfterSelect += new TreeViewEventHandler(this.docTree_AfterSelect);

      this.docWeb.AllowNavigation = false;
      this.docWeb.Location = new Point(255, 42);
      this.docWeb.MinimumSize = new Size(20, 20);
      this.docWeb.Name = "docWeb";
      this.docWeb.Size = new Size(459, 475);
      this.docWeb.TabIndex = 5;
      this.docWeb.Url = new Uri("", UriKind.Relative);
      this.docWeb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.docWeb_DocumentCompleted);

      this.txtAddress.Location = new Point(255, 16);
      this.txtAddress.Name = "txtAddress";
      this.txtAddress.ReadOnly = true;
      this.txtAddress.Size = new Size(459, 20);
      this.txtAddress.TabIndex = 6;

      this.btnBack.Location = new Point(227, 42);
      this.btnBack.Name = "btnBack";
      this.btnBack.Size = new Size(22, 23);
      this.btnBack.TabIndex = 7;
      this.btnBack.Text = "<";
      this.btnBack.UseVisualStyleBackColor = true;
      this.btnBack.Click += new EventHandler(this.btnBack_Click);

      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(726, 530);
      this.Controls.Add(this.btnBack);
      this.Controls.Add(this.txtAddress);
      this.Controls.Add(this.docTree);
      this.Controls.Add(this.docWeb);
      this.Name = "FrmDocumentation";
      this.Text = "Documentation";
      this.Resize += new EventHandler(this.FrmDocumentation_Resize);
      this.Load += new EventHandler(this.FrmDocumentation_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
