namespace ServiceBridge
{
    /// <summary>
    /// Use this Class for Constants
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Jalnetro ServiceBridge ServiceBridgeProcessName
        /// </summary>
        public const string ServiceBridgeProcessName = "Jalnetro Service Bridge";

        /// <summary>
        /// ServiceBridge location
        /// </summary>
        public const string ServiceBridgeLocation = "THSB\\Jalnetro Service Bridge.exe";
        /// <summary>
        /// ServiceBridge identifier
        /// </summary>
        public const string ServiceBrigdeGuid = "62D44831-F4B2-4A9F-B4E9-6485A192FA09";
    }

    /// <summary>
    /// Method declaration for MessageReceived event
    /// </summary>
    /// <param name="msg"></param>
    public delegate void MessageReceived(string msg);
    /// <summary>
    /// Method declarion for MessageSending event
    /// </summary>
    public delegate void MessageSending();

    /// <summary>
    /// Method declarion for PredictionMessageConverted event
    /// </summary>
    public delegate void PredictionMessageConverted(System.Collections.Generic.List<string> predictions);

    /// <summary>
    /// Method declarion for PredicitonCleared event
    /// </summary>
    public delegate void PredicitonCleared(System.Collections.Generic.List<string> clearPred);


    /// <summary>
    /// Method declarion for PredictionChange event
    /// </summary>
    public delegate void PredictionChange(System.Collections.Generic.List<string> pred, string lastCharacter);

}
