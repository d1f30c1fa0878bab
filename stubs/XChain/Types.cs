// Stand-in for the XChain engine, which can be had nowhere: only what the XChain Test Tool calls.
using System.IO;

namespace com.mm.XChain.types
{
    /// <summary>
    /// The path of a file that must exist
    /// </summary>
    public class ExistingFilePath
    {
        public ExistingFilePath(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The file " + path + " does not exist.", path);
            }
            Value = path;
        }

        public string Value { get; private set; }
    }

    /// <summary>
    /// A fully qualified name such as "http://xchain#test"
    /// </summary>
    public class FQName
    {
        private string _name;

        public FQName(string name)
        {
            _name = name;
        }

        public static explicit operator FQName(string name)
        {
            return new FQName(name);
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
