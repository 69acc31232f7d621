using System.Data;
using System.IO;
using ReportViewerLib;

namespace Examples
{
    /// <summary>
    /// Shows a report of a small data set with two tables; the long Title column is scaled to fit the page.
    /// </summary>
    static class ReportViewerExample
    {
        public static void Run()
        {
            var data = new DataSet("Library");
            var pupils = data.Tables.Add("Pupils");
            pupils.Columns.Add("Name", typeof(string)).MaxLength = 40;
            pupils.Columns.Add("Year", typeof(int));
            pupils.Rows.Add("Ann Lee", 7);
            pupils.Rows.Add("Bo Chan", 8);
            var books = data.Tables.Add("Books");
            books.Columns.Add("Title", typeof(string)).MaxLength = 500;
            books.Columns.Add("Author", typeof(string)).MaxLength = 60;
            books.Rows.Add("The Voyage of the Long Afternoon", "R. Marsh");

            var xml = new MemoryStream();
            data.WriteXml(xml, XmlWriteMode.WriteSchema);
            xml.Position = 0;
            new ReportViewer { AppTitle = "Library report" }.ShowReport(xml);
        }
    }
}
