// Stand-in for the XChain engine, which can be had nowhere: only what the XChain Test Tool calls.
using System;
using com.mm.XChain.configuration;
using com.mm.XChain.types;

namespace com.mm.XChain.stopcondition
{
    /// <summary>
    /// Raised when a task stops the processing of a message
    /// </summary>
    public class StopCondition : Exception
    {
        /// <summary>
        /// The code of the handler that deals with the stop: EX, SCOM, SCNM or SCNMWA
        /// </summary>
        private string _handler = String.Empty;

        public StopCondition(string reason, FQName messageType) : base(reason)
        {
            MessageType = messageType;
        }

        public FQName MessageType { get; set; }

        public void SetStopConditionHandler(string handler)
        {
            _handler = handler;
        }

        public string GetStopConditionAsXml()
        {
            return "<stopcondition>"
                + CommonFunctions.GetNameValueAsXml("reason", Message)
                + CommonFunctions.GetNameValueAsXml("messagetype", MessageType.ToString())
                + CommonFunctions.GetNameValueAsXml("handler", _handler)
                + "</stopcondition>";
        }
    }
}
