// What the speech recognizer stand-ins (this project's and stubs/Microsoft.CognitiveServices.Speech's,
// which compiles this file too) "hear" in place of a microphone: the text file named by the
// SPEECH_PHRASES environment variable, one result a line, each heard once per process.
using System;
using System.IO;

internal static class HeardPhrases
{
    static readonly object HeardLock = new object();
    static string _heardFile;
    static int _heardLines;

    /// <summary>
    /// Whether there is a file to hear, as a capture device would be there.
    /// </summary>
    internal static bool Available
    {
        get { return File.Exists(Environment.GetEnvironmentVariable("SPEECH_PHRASES") ?? ""); }
    }

    internal static string Next()
    {
        lock (HeardLock)
        {
            string file = Environment.GetEnvironmentVariable("SPEECH_PHRASES");
            if (file != _heardFile)
            {
                _heardFile = file;
                _heardLines = 0;
            }
            string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            return _heardLines < lines.Length ? lines[_heardLines++] : null;
        }
    }
}
