using System;

namespace Examples
{
    /// <summary>
    /// Runs the example of the library named by the first argument.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "XPStyle": XPStyleExample.Run(); return 0;
                case "ReportViewer": ReportViewerExample.Run(); return 0;
                default:
                    Console.WriteLine("usage: Examples.exe XPStyle|ReportViewer");
                    return 1;
            }
        }
    }
}
