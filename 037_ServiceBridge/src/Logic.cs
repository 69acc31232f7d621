using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using ServiceBridge.DataStructure;
using System;
using System.Threading; 
using System.Text.RegularExpressions;

using System.Web;


namespace ServiceBridge
{
    /// <summary>
    /// Collection of all logical steps for SBModule
    /// </summary>
    public static class Logic
    {
        private static FeatureChecker featureChecker = new FeatureChecker();


        public static FeatureChecker FeatureChecker { get { return featureChecker; } }
        /// <summary>
        /// Event occurs when the message start is sending
        /// </summary>
        public static event MessageSending MessageSending;

        /// <summary>
        /// Event occurs when the message from server received
        /// </summary>
        public static event MessageReceived MessageReceived;

        /// <summary>
        /// Event occurs when the prediction message is converted
        /// </summary>
        public static event PredictionMessageConverted PredictionMessageConverted;

        /// <summary>
        /// Event occurs when the prediction is cleared
        /// </summary>
        public static event PredicitonCleared PredicitonCleared;


        /// <summary>
        /// Event occurs when the prediction changed
        /// </summary>
        public static event PredictionChange PredictionChange;


        /// <summary>
        /// Start the Jalnetro Service Bridge if it is not already running.
        /// </summary>
        /// <returns></returns>
        public static Process[] StartServiceBridge(THControls.IToolBarControl toolBar=null)
        {
            // A helper that is already running is returned as found; it is never restarted or
            // given new arguments.
            Process[] processes = Process.GetProcessesByName(Constants.ServiceBridgeProcessName);

            if (processes.Count() == 0)
            {
                try
                {

                    if (toolBar!=null)
                    {
                        // Turns the "PDFAloud" toolbar button off before the helper is launched.
                        toolBar.ChangeButtonToggleState(false, "PDFAloud", false);                         
                    }
                  
                    string startupPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, Constants.ServiceBridgeLocation);
                    string culture = MapLanguage(ApplicationSettings.Instance.AppBar.Language);                  
                    string currentPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "locale");
                    int processId = Process.GetCurrentProcess().Id;

                    // The helper reads these arguments by position: identifier, parent process id,
                    // quoted locale folder, culture, quoted user path, maximum PDF windows. Paths
                    // are quoted because they may contain spaces.
                    StringBuilder arguments = new StringBuilder();
                    arguments.Append(Constants.ServiceBrigdeGuid);
                    arguments.Append(" ");
                    arguments.Append(processId);
                    arguments.Append(" ");
                    arguments.Append("\"" + currentPath + "\"");
                    arguments.Append(" ");
                    arguments.Append(culture);
                    arguments.Append(" ");
                    arguments.Append("\"" + ApplicationSettings.Instance.CurrentPath.UserPath + "\"");
                    arguments.Append(" ");
                    arguments.Append(ApplicationSettings.Instance.ConfigSettings.MaxPDFWindows);

                    Trace.WriteLine("Start Service Bridge with arguments...");
                    Trace.WriteLine("   " + arguments.ToString());

                    Process myProcess = new Process
                    {
                        StartInfo =
                        {
                            UseShellExecute = false,
                            Arguments = arguments.ToString(),
                            FileName = startupPath,
                            RedirectStandardOutput = true
                        }
                    };
                    // Standard output is redirected and read asynchronously into the trace log.
                    // BeginOutputReadLine must follow Start.
                    myProcess.OutputDataReceived += Process_OutputDataReceived;
                    myProcess.Start();
                    myProcess.BeginOutputReadLine();

                    // Re-queried so the caller gets the new process. The array can still be empty
                    // if the process has already exited.
                    processes = Process.GetProcessesByName(Constants.ServiceBridgeProcessName);

                }
                catch (System.Exception ex)
                {
                    // A launch failure is only traced, and the caller gets an empty array.
                    Trace.WriteLine("Error in method: " + ex.Message);
                }


            }

            return processes;
        }

        private static void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            Trace.WriteLine("THSB : " + e.Data);            
        }


        /// <summary>
        /// Sends a message to the server and
        /// receives a response from server via named pipe
        /// </summary>
        /// <param name="msg">Message to server</param>
        /// <returns>A response message from server</returns>
        public static string ServiceBridgeMsg(string msg, bool withEvents = false)
        {
            try
            {

                using (var pipeClient = new NamedPipeClientStream(".", "tmp-jalnetro.com.RWServices", PipeDirection.InOut))
                {
                    // Throws TimeoutException when the helper does not answer within one second;
                    // the catch below then returns an empty string.
                    pipeClient.Connect(1000); // Timeout at 1 seconds

                    using (var ss = new StreamWriter(pipeClient))
                    {
                        if (withEvents)
                        {
                            OnMessageSending();
                        }
                        // AutoFlush sends the line at once, so WaitForPipeDrain waits for the
                        // helper to read it before the reply is read.
                        ss.AutoFlush = true;
                        ss.WriteLine(msg);
                        pipeClient.WaitForPipeDrain();
                        var ssr = new StreamReader(pipeClient);

                        // The protocol is one line each way. The reply is the first line, or null
                        // if the helper closes the pipe.
                        var result = ssr.ReadLine();
                        if (withEvents)
                        {
                            OnMessageReceived(result);
                        }

                        return result;
                    }
                }
            }
            catch (Exception)
            {
                // On failure MessageReceived fires with an empty string even when withEvents is
                // false.
                OnMessageReceived(string.Empty);
                return string.Empty;
            }
        }
        public static ServiceBridgeResponse CleanDictionaryResponse(string resp)
        {
            // Removes homograph reference spans and their content, up to and including the closing
            // "span>".
            Regex definitionExpression = new Regex("(<span class=\"thd_es_homographRef\">).+?(span>)");// fix homographs 
            // Each of these opening tags starts a new line of plain text. This must run after the
            // homograph and numbering removals, which match these same opening tags.
            Regex spanrExpression = new Regex("(<span class=\"thd_es_se1\">)|(<span class=\"thd_es_df\">)|(<span class=\"thd_es_l\">)|(<span class=\"thd_es_se2_num\">)");
            // Removes a sense number span together with its text up to the next space, e.g. the
            // tag plus "2. ", before the opening tags are turned into line breaks.
            Regex se2NumExpression = new Regex("(<span class=\"thd_es_se2_num\">).+?[ ]"); //fix numbering
            // Strips any remaining tags, including the closing spans left behind by the step
            // above.
            Regex htmlExpression = new Regex("<[^>]*>");           
            // Starts with an empty results list, so callers get a non-null list even on failure.
            ServiceBridgeResponse response = new ServiceBridgeResponse { data = new Data { results = new List<Result>() } };
            try
            {
                // Deserializing before the empty check means a null or empty reply yields a null
                // object. The check then returns the empty response.
                ServiceBridgeResponse j = JsonConvert.DeserializeObject<ServiceBridgeResponse>(resp);

                if (string.IsNullOrEmpty(resp))
                {
                    return response;
                }

                for (int i = 0; i < j.data.results.Count; i++)
                {
                    string defText = j.data.results[i].definition;

                    defText = HttpUtility.HtmlDecode(defText);//decode html entities
                    defText = definitionExpression.Replace(defText, "");
                    defText = se2NumExpression.Replace(defText, "");//fix numbering
                    defText = spanrExpression.Replace(defText, "\n");
                    defText = htmlExpression.Replace(defText, "");
                    defText = defText.Replace("  ", " "); //collapse double space created by span replacement                 

                    j.data.results[i].definition = defText;

                }

                foreach (Result r in j.data.results)
                {
                    // Each result is split on the inserted line breaks, so one definition becomes
                    // several Result entries holding only definition text. Empty lines are kept.
                    string[] definitions = r.definition.Split('\n');
                    foreach (string d in definitions)
                    {
                        response.data.results.Add(new Result { definition = d });
                    }
                }
            }
            catch (Exception e)
            {
                // On a parse error, the lines converted before the failure are still returned.
                Trace.WriteLine("Error in method: " + e.Message);
            }
            return response;
        }

        /// <summary>
        /// Creates a json formatted request message to server
        /// </summary>
        /// <param name="data">Request data message to server</param>
        /// <param name="function">Message functionality</param>
        /// <param name="additionalData">Additional data string</param>
        /// <param name="pictures">List of byte arrays for images</param>
        /// <returns>A json formatted string</returns>
        public static string CreateJSonRequestMessageString(string data, string function, string additionalData = "",  List<byte[]> pictures = null, string pdfDefaultDirectory = null)
        {
            // The culture is sent both at the top level and inside data, mapped the same way in
            // both places.
            var ipc = new IPCMessage
            {
                type = "data",
                culture = MapLanguage(ApplicationSettings.Instance.AppBar.Language),
                data = new MessageData
                {
                    function = function,
                    data = data,
                    culture = MapLanguage(ApplicationSettings.Instance.AppBar.Language),
                    pictures = pictures,
                    additionalData = additionalData,
                    PDFDefaultDirectory = pdfDefaultDirectory

                },
                additionalData = additionalData

            };

            var request = JsonConvert.SerializeObject(ipc);

            return request;
        }

        /// <summary>
        /// Call this method when the current language has changed in the toolbar
        /// </summary>
        /// <param name="culture"></param>
        public static void CurrentLanguageChanged(string culture)
        {
            // The message is only sent while the helper is running, so it is not started just to
            // change language.
            if (Process.GetProcessesByName(Constants.ServiceBridgeProcessName).Count() > 0)
            {
                ServiceBridgeMsg(CreateJSonRequestMessageString(MapLanguage(culture), "languageChanged"));
            }
        }

        /// <summary>
        /// Only a bare "es" (any case) is expanded to "es-ES". Other codes pass through unchanged,
        /// and a null language throws.
        /// </summary>
        private static string MapLanguage(string language)
        {
            if (language.ToLower() == "es")
            {
                return "es-ES";
            }
            return language;

        }
        /// <summary>
        /// Fires when the message from server received
        /// </summary>
        /// <param name="msg"></param>
        public static void OnMessageReceived(string msg)
        {
            MessageReceived?.Invoke(msg);
        }

        /// <summary>
        /// Fires when the message start is sending
        /// </summary>
        public static void OnMessageSending()
        {
            MessageSending?.Invoke();
        }

        /// <summary>
        /// Fires the prediction message is converted
        /// </summary>
        /// <param name="predictions"></param>
        public static void OnPredictionMessageConverted(List<string> predictions)
        {
            PredictionMessageConverted?.Invoke(predictions);
        }

        /// <summary>
        /// Fires when the prediction is cleared
        /// </summary>
        public static void OnPredicitonCleared(List<string> predictions)
        {
            PredicitonCleared?.Invoke(predictions);
        }


       /// <summary>
       /// Fires when the prediction changed
       /// </summary>
        public static void OnPredictionChange(List<string> predictions, string lastCharacter)
        {
            PredictionChange?.Invoke(predictions, lastCharacter);
        }
    }
}
