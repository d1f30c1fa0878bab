// Stand-in for the XChain engine, which can be had nowhere: only what the XChain Test Tool calls.
using System;

namespace com.mm.XChain.attributes
{
    /// <summary>
    /// Documents an XSLT extension function
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public class MethodDocumentation : Attribute
    {
        public string TaskType { get; set; }
        public string TaskCategory { get; set; }
        public string XsltPrefix { get; set; }
        public string TaskDescription { get; set; }

        /// <summary>
        /// The task type the function belongs to; null for a general function
        /// </summary>
        public Type AssociatedITaskTypeName { get; set; }
    }

    /// <summary>
    /// Documents a parameter of an extension function, or a property of a task type
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public class ParameterDocumentation : Attribute
    {
        public string AcceptedType { get; set; }
        public bool Optional { get; set; }
        public string DefaultValue { get; set; }
        public bool AllowsReuse { get; set; }
        public string Description { get; set; }
    }
}
