// Stand-in for the XChain engine, which can be had nowhere: only what the XChain Test Tool calls.
using System;
using com.mm.XChain.attributes;

namespace com.mm.XChain.transform
{
    /// <summary>
    /// The functions that task stylesheets can call, in the namespace NamespaceUri
    /// </summary>
    public class XSLTExtensions
    {
        /// <summary>
        /// The namespace under which a stylesheet finds these functions
        /// </summary>
        public const string NamespaceUri = "urn:xchain:extensions";

        [MethodDocumentation(TaskType = "Function", TaskCategory = "Text", XsltPrefix = "xc", TaskDescription = "Returns the text with every occurrence of a value replaced by another.")]
        public static string Replace(
            [ParameterDocumentation(AcceptedType = "string", Description = "The text to change.")] string text,
            [ParameterDocumentation(AcceptedType = "string", Description = "The value to look for.")] string oldValue,
            [ParameterDocumentation(AcceptedType = "string", Description = "The value put in its place.")] string newValue)
        {
            return String.IsNullOrEmpty(oldValue) ? text : text.Replace(oldValue, newValue);
        }

        [MethodDocumentation(TaskType = "Function", TaskCategory = "Text", XsltPrefix = "xc", TaskDescription = "Returns one part of a text split on a separator, counted from 1; empty past the last part.", AssociatedITaskTypeName = typeof(TskSplit))]
        public static string Token(
            [ParameterDocumentation(AcceptedType = "string", Description = "The text to split.")] string text,
            [ParameterDocumentation(AcceptedType = "string", Description = "What the text is split on.")] string separator,
            [ParameterDocumentation(AcceptedType = "number", Description = "The part to return, counted from 1.")] double position)
        {
            TskSplit split = new TskSplit();
            split.Separator = separator;
            split.Position = (int)position;
            return split.GetToken(text);
        }
    }

    /// <summary>
    /// The task type of Token: a text split on a separator
    /// </summary>
    public class TskSplit
    {
        [ParameterDocumentation(AcceptedType = "string", AllowsReuse = true, Description = "What the text is split on.")]
        public string Separator { get; set; }

        [ParameterDocumentation(AcceptedType = "number", Optional = true, DefaultValue = "1", Description = "The part to return, counted from 1.")]
        public int Position { get; set; }

        public string GetToken(string text)
        {
            string[] parts = text.Split(new string[] { Separator }, StringSplitOptions.None);
            return (Position >= 1 && Position <= parts.Length) ? parts[Position - 1] : String.Empty;
        }
    }
}
