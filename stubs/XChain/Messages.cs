// Stand-in for the XChain engine, which can be had nowhere: only what the XChain Test Tool calls.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace com.mm.XChain.messages
{
    /// <summary>
    /// The output messages of a run, handed out one at a time
    /// </summary>
    public class Messages
    {
        private List<MessageStream> _outputs;
        private int _next;

        public Messages(List<MessageStream> outputs)
        {
            _outputs = outputs;
        }

        public int GetOutputMessageCount
        {
            get { return _outputs.Count; }
        }

        /// <summary>
        /// The next output message; null after the last
        /// </summary>
        public MessageStream GetNextOutputMessage()
        {
            return _next < _outputs.Count ? _outputs[_next++] : null;
        }
    }

    /// <summary>
    /// One output message, kept as UTF-8 bytes
    /// </summary>
    public class MessageStream
    {
        private byte[] _data;

        public MessageStream(byte[] data)
        {
            _data = data;
        }

        /// <summary>
        /// A new stream over the message each time, so that every reader starts at its beginning
        /// </summary>
        public Stream StreamData
        {
            get { return new MemoryStream(_data, false); }
        }

        /// <summary>
        /// The global properties of the run and the message, in one XML document
        /// </summary>
        public string GetAsXml(string globalPropertiesXml)
        {
            return "<result>" + globalPropertiesXml + "<message>" + Encoding.UTF8.GetString(_data) + "</message></result>";
        }
    }
}
