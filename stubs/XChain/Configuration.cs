// Stand-in for the XChain engine, which can be had nowhere: only what the XChain Test Tool calls.
using System;
using System.IO;
using System.Security;
using System.Xml;

namespace com.mm.XChain.configuration
{
    /// <summary>
    /// The base folder and the standard folders below it that tasks and examples are read from.
    /// </summary>
    public static class BaseAtts
    {
        /// <summary>
        /// The base folder
        /// </summary>
        public static string BaseDir { get; set; }

        public static string StdExamplePath
        {
            get { return GetFolder("examples"); }
        }

        public static string StdProcessPath
        {
            get { return GetFolder("process"); }
        }

        public static string StdSubTaskPath
        {
            get { return GetFolder("subtasks"); }
        }

        public static string StdSyntaxSamplesPath
        {
            get { return GetFolder("syntaxsamples"); }
        }

        /// <summary>
        /// The example of that name (extension and sub-folders kept) in the examples folder
        /// </summary>
        public static string GetExample(string name)
        {
            return StdExamplePath + name;
        }

        /// <summary>
        /// The stylesheet of the process task of that name
        /// </summary>
        public static string GetProcess(string name)
        {
            return StdProcessPath + name + ".xsl";
        }

        /// <summary>
        /// The stylesheet of the filter task of that name
        /// </summary>
        public static string GetFilter(string name)
        {
            return GetFolder("filters") + name + ".xsl";
        }

        /// <summary>
        /// A folder below the base folder, ending in a separator so that names can be appended
        /// </summary>
        private static string GetFolder(string folder)
        {
            return Path.Combine(BaseDir, folder) + Path.DirectorySeparatorChar;
        }
    }

    /// <summary>
    /// Helpers for XML, HTML, files and text
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>
        /// The text of the child element of that name; null when it is missing and not required
        /// </summary>
        public static string GetParamValue(XmlNode node, string name, bool required)
        {
            XmlNode param = node.SelectSingleNode(name);
            if (param == null && required)
            {
                throw new Exception("The required parameter " + name + " is missing.");
            }
            return param == null ? null : param.InnerText;
        }

        public static string GetNameValueAsXml(string name, string value)
        {
            return "<" + name + ">" + SecurityElement.Escape(value) + "</" + name + ">";
        }

        /// <summary>
        /// The pair as an XML attribute; callers put the space before the name themselves
        /// </summary>
        public static string GetNameValueAsXmlAttribute(string name, string value)
        {
            return name + "=\"" + SecurityElement.Escape(value) + "\"";
        }

        public static void SaveMessageStringToFile(string path, string text)
        {
            File.WriteAllText(path, text);
        }

        public static bool IsStringTrueValue(string text)
        {
            return String.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        public static string Get2ColumnHtmlRow(string first, string second)
        {
            return "<tr><td>" + first + "</td><td>" + second + "</td></tr>";
        }

        public static string ReverseSlash(string text)
        {
            return text.Replace('\\', '/');
        }

        /// <summary>
        /// The part of the text after the last marker; all of it when there is none
        /// </summary>
        public static string RightBack(string text, char marker)
        {
            return text.Substring(text.LastIndexOf(marker) + 1);
        }
    }
}
