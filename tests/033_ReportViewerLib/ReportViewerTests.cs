using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ReportViewerLib;
using Xunit;

namespace Tests.ReportViewerLib
{
    // Its window must not meet other tests' forms, which some close.
    [CollectionDefinition("Report window", DisableParallelization = true)]
    public class ReportViewerTestsCollection { }

    [Collection("Report window")]
    public class ReportViewerTests
    {
        static MemoryStream TwoTables()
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
            books.Rows.Add("Long Afternoon", "R. Marsh");
            var xml = new MemoryStream();
            data.WriteXml(xml, XmlWriteMode.WriteSchema);
            xml.Position = 0;
            return xml;
        }

        // Mono's WebBrowser shows no page, so the HTML is taken from the stages ShowReport runs
        // before it hands the HTML to its window.
        static string Html(ReportViewer viewer, Stream xml)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var doc = typeof(ReportViewer).GetMethod("Validate", flags).Invoke(viewer, new object[] { xml });
            typeof(ReportViewer).GetMethod("PreTransformationEdits", flags).Invoke(viewer, new[] { doc });
            var html = (MemoryStream)typeof(ReportViewer).GetMethod("Transform", flags).Invoke(viewer, new[] { doc });
            return new StreamReader(html).ReadToEnd();
        }

        static int[] Widths(string table) =>
            Regex.Matches(table, @"width: (\d+)px").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();

        [Fact]
        public void BothTablesColumnsAndRowsBecomeHtmlWithWidthsScaledToThePage()
        {
            string html = Html(new ReportViewer { HeaderColor = System.Drawing.Color.Red, CellScrollBehaviour = ReportViewer.CellScrollBars.Horizontal }, TwoTables());
            string[] tables = html.Split(new[] { "<h3>" }, StringSplitOptions.None);

            Assert.Equal(3, tables.Length);
            Assert.StartsWith("Pupils</h3>", tables[1]);
            foreach (string cell in new[] { "<th>Name</th>", "<th>Year</th>", "<div>Ann Lee</div>", "<div>Bo Chan</div>", "<div>8</div>" })
                Assert.Contains(cell, tables[1]);
            Assert.StartsWith("Books</h3>", tables[2]);
            foreach (string cell in new[] { "<th>Title</th>", "<th>Author</th>", "<div>Long Afternoon</div>", "<div>R. Marsh</div>" })
                Assert.Contains(cell, tables[2]);
            Assert.DoesNotContain("Ann Lee", tables[2]);

            // The 500-character title is cut to 100 characters, and each table's columns share
            // the page width in proportion: 40:10 and 100:60.
            int page = Widths(tables[1]).Sum();
            Assert.Equal(new[] { page * 4 / 5, page / 5 }, Widths(tables[1]));
            Assert.Equal(new[] { (int)Math.Round(page * 100 / 160.0), (int)Math.Round(page * 60 / 160.0) }, Widths(tables[2]));
            Assert.Contains("th { background-color: Red;", html);
            Assert.Contains("overflow-x: auto; overflow-y: hidden;", html);
        }

        [Fact]
        public void ShowReportOpensItsWindowAndRefusesXmlWithoutTables()
        {
            string title = null;
            var worker = new Thread(() => new ReportViewer { AppTitle = "Library report" }.ShowReport(TwoTables()));
            worker.SetApartmentState(ApartmentState.STA);
            worker.Start();
            for (int i = 0; i < 100 && title == null; i++)
            {
                Thread.Sleep(100);
                var window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ReportScreen");
                if (window != null)
                {
                    title = window.Text;
                    window.Invoke(new Action(window.Close));
                }
            }
            Assert.True(worker.Join(5000));
            Assert.Equal("Library report", title);

            var error = Assert.Throws<Exception>(() => new ReportViewer().ShowReport(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("<Library><Pupils/></Library>"))));
            Assert.Equal("Invalid xml scheme Structure received", error.Message);
        }
    }
}
