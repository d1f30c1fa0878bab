// Stand-in for the XChain engine, which can be had nowhere: only what the XChain Test Tool calls.
namespace com.mm.XChain.properties
{
    public class ContextPropertyNamespace
    {
        public ContextPropertyNamespace(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    public class ContextPropertyName
    {
        public ContextPropertyName(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>
    /// A context property: its namespace and name, and its value
    /// </summary>
    public class IProperty
    {
        public IProperty(ContextPropertyNamespace propertyNamespace, ContextPropertyName name, string value)
        {
            FullPropertyName = propertyNamespace.Text + name.Text;
            Value = value;
        }

        /// <summary>
        /// The namespace followed by the name
        /// </summary>
        public string FullPropertyName { get; private set; }

        public string Value { get; private set; }
    }

    /// <summary>
    /// The context of a message, whose properties a task reads and writes
    /// </summary>
    public interface IPropertyExecutor
    {
        bool NamespaceExists(IProperty property);
        bool NameExists(IProperty property);
        void Add(IProperty property);
        void Update(IProperty property);
        IProperty Get(IProperty property);
        IProperty GetAndUpdate(IProperty property);
        void DeleteByNamespace(IProperty property);
        void DeleteByFullName(IProperty property);
        string GetPropertiesAsXml();
    }
}
