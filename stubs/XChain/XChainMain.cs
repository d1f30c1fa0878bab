// Stand-in for the XChain engine, which can be had nowhere: only what the XChain Test Tool calls.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using com.mm.XChain.configuration;
using com.mm.XChain.messages;
using com.mm.XChain.properties;
using com.mm.XChain.stopcondition;
using com.mm.XChain.transform;
using com.mm.XChain.types;

namespace com.mm.XChain
{
    /// <summary>
    /// Runs a task's stylesheet on an input and hands back its output messages
    /// </summary>
    public class XChainMain
    {
        /// <summary>
        /// The global properties of the last run, as XML
        /// </summary>
        private string _globalProperties;

        /// <summary>
        /// Transforms the input with the task's stylesheet: each top-level element of the output is
        /// one output message, and one named stopcondition raises a StopCondition. Null when the
        /// output holds no element. conserveMemory changes nothing here: the stand-in always holds
        /// the input and its outputs in memory.
        /// </summary>
        public Messages Execute(IPropertyExecutor context, string contentType, Encoding charset, FQName messageType, Stream input, string task, string basePath, bool isFilter, bool conserveMemory)
        {
            BaseAtts.BaseDir = basePath;
            _globalProperties = "<globalproperties>"
                + CommonFunctions.GetNameValueAsXml("task", task)
                + CommonFunctions.GetNameValueAsXml("isfilter", isFilter.ToString())
                + CommonFunctions.GetNameValueAsXml("messagetype", messageType.ToString())
                + CommonFunctions.GetNameValueAsXml("contenttype", contentType)
                + CommonFunctions.GetNameValueAsXml("charset", charset.WebName)
                + CommonFunctions.GetNameValueAsXml("conservememory", conserveMemory.ToString())
                + CommonFunctions.GetNameValueAsXml("receivedfilename", GetContextValue(context, "file-propertiesReceivedFileName"))
                + CommonFunctions.GetNameValueAsXml("receivelocation", GetContextValue(context, "file-propertiesReceiveLocationName"))
                + "</globalproperties>";

            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(isFilter ? BaseAtts.GetFilter(task) : BaseAtts.GetProcess(task));
            XsltArgumentList arguments = new XsltArgumentList();
            arguments.AddExtensionObject(XSLTExtensions.NamespaceUri, new XSLTExtensions());

            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.ConformanceLevel = ConformanceLevel.Fragment;
            writerSettings.OmitXmlDeclaration = true;
            StringWriter output = new StringWriter();
            using (XmlReader reader = XmlReader.Create(new StringReader(new StreamReader(input, charset).ReadToEnd())))
            using (XmlWriter writer = XmlWriter.Create(output, writerSettings))
            {
                transform.Transform(reader, arguments, writer);
            }

            XmlDocument outputs = new XmlDocument();
            outputs.LoadXml("<outputs>" + output + "</outputs>");
            List<MessageStream> messages = new List<MessageStream>();
            foreach (XmlNode node in outputs.DocumentElement.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                if (node.LocalName == "stopcondition")
                {
                    throw new StopCondition(node.InnerText, messageType);
                }
                messages.Add(new MessageStream(Encoding.UTF8.GetBytes(node.OuterXml)));
            }
            return messages.Count == 0 ? null : new Messages(messages);
        }

        public string GetGlobalPropertiesAsXml()
        {
            return _globalProperties;
        }

        /// <summary>
        /// The value of a file property in the context; null when it is not there
        /// </summary>
        private static string GetContextValue(IPropertyExecutor context, string name)
        {
            IProperty property = context.Get(new IProperty(new ContextPropertyNamespace("http://schemas.microsoft.com/BizTalk/2003/"), new ContextPropertyName(name), null));
            return property == null ? null : property.Value;
        }
    }
}
