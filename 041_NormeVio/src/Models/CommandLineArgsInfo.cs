namespace NormeVio.Models
{
    /// <summary>
    /// The settings read from the command line: "updateinipath=&lt;ini&gt;" and "silent".
    /// </summary>
    public class CommandLineArgsInfo
    {
        public string[] CommandLineArgs { get; set; }

        public string UpdateIniPath { get; set; }

        public bool RunWithoutUI { get; set; }
    }
}
