using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceBridge.DataStructure
{
    /// <summary>
    /// Data Model for RequestResponse
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Results list from server
        /// </summary>
        public List<Result> results { get; set; }

        /// <summary>
        /// Additional functionality like predict or spellcheck
        /// </summary>
        public string function { get; set; }
        /// <summary>
        /// Error message 
        /// </summary>
        public string error { get; set; }
    }

    /// <summary>
    /// Model for IPC Message
    /// </summary>
    public class IPCMessage
    {
        /// <summary>
        /// Message type
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// Current user language code like en-GB
        /// </summary>
        public string culture { get; set; }
        /// <summary>
        /// Additional message data
        /// </summary>
        public MessageData data { get; set; }
        /// <summary>
        /// Addtional String Info
        /// </summary>
        public string additionalData { get; set; }

    }
    /// <summary>
    /// Model for Result
    /// </summary>
    public class Result
    {
        /// <summary>
        /// String for dictionary word result
        /// </summary>
        public string word { get; set; }
        /// <summary>
        /// String for dictionary definition result
        /// </summary>
        public string definition { get; set; }
    }
    /// <summary>
    /// Data Model for Service Bridge Request
    /// </summary>
    public class ServiceBridgeRequest
    {
        /// <summary>
        /// Message type
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// Message request data
        /// </summary>
        public Request data { get; set; }
    }

    /// <summary>
    /// Data Model for Request to ServiceBrigde
    /// </summary>
    public class Request
    {
        /// <summary>
        /// Function used to call for request like "predict" "spellcheck" "lookup"
        /// </summary>
        public string function { get; set; }
        /// <summary>
        /// Request data
        /// </summary>
        public string data { get; set; }
    }
    /// <summary>
    /// Data Model for ServiceBridgeResponse
    /// </summary>
    public class ServiceBridgeResponse
    {
        /// <summary>
        /// Type of message
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// Data for the response from ServiceBridge
        /// </summary>
        public Data data { get; set; }
    }
    /// <summary>
    /// Model for StringData
    /// </summary>
    public class MessageData
    {
        /// <summary>
        /// Function used to call for request like "predict" "spellcheck" "lookup"
        /// </summary>
        public string function { get; set; }
        /// <summary>
        /// String for data
        /// </summary>
        public string data { get; set; }
        /// <summary>
        /// Culture code Like en-GB or EN
        /// </summary>
        public string culture { get; set; }
        /// <summary>
        /// Additional Data
        /// </summary>
        public string additionalData { get; set; }
        /// <summary>
        /// List of byte arrays
        /// </summary>
        public List<byte[]> pictures { get; set; }
        /// <summary>
        /// Default directory used for pdf files
        /// </summary>
        public string PDFDefaultDirectory { get; set; }
    }
  
}
