/*
 * Turns command-line tokens into message, button-text and link strings. Parse scans for tokens
 * starting with two dashes and gives the token after each one to the matching property.
 */
using System;

namespace Jalnetro.ReadAndWrite.Notifications
{
    internal class CommandLineArguments
    {
        public string Message { get; set; }

        public string ButtonText { get; set; }

        public string Link { get; set; }
        const string ParameterMarker = "--";

        const string MessageParameter = "m";

        const string ButtonTextParameter = "b";

        const string LinkParameter = "l";

        internal void Parse(string[] args)
        {
            // Message and ButtonText go back to null first, so a flag absent from args leaves them
            // null, while Link keeps any earlier value.
            this.ClearProperties();

            for (int i = 0; i < args.Length; i++)
            {
                string param = string.Empty;
                string value = string.Empty;

                if (args[i].StartsWith(ParameterMarker))
                {
                    // TrimStart strips every leading dash, so "---m" also becomes "m".
                    param = args[i].TrimStart(ParameterMarker.ToCharArray());
                    // A flag that is last or followed by another flag gets an empty string: "--m
                    // --b Hi" sets Message to "" and ButtonText to "Hi".
                    if (i + 1 < args.Length && !args[i + 1].StartsWith(ParameterMarker))
                    {
                        value = args[i + 1];
                    }

                    // Unknown names are ignored, and a repeated flag keeps its last value.
                    if (param == MessageParameter)
                    {
                        this.Message = value;
                    }
                    else if (param == ButtonTextParameter)
                    {
                        this.ButtonText = value;
                    }
                    else if (param == LinkParameter)
                    {
                        this.Link = value;
                    }
                }
            }
        }

        private void ClearProperties()
        {
            this.Message = null;
            this.ButtonText = null;
        }
    }
}
