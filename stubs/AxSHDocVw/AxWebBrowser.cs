// Stand-in for Internet Explorer's browser control (AxSHDocVw.AxWebBrowser), which cannot run
// here: a read-only text box that shows the text of the HTML page it is given (tags and styles
// left out, line and paragraph breaks kept).
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using mshtml;

namespace AxSHDocVw
{
    public class AxWebBrowser : RichTextBox, ISupportInitialize
    {
        private readonly Page page;

        public AxWebBrowser()
        {
            ReadOnly = true;
            page = new Page(this);
        }

        /// <summary>
        /// The ActiveX control's saved state; there is no control to give it to.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// The page shown, as an mshtml.HTMLDocument.
        /// </summary>
        public object Document
        {
            get { return page; }
        }

        /// <summary>
        /// Shows the page in the file named; a file that is not there shows an empty page.
        /// </summary>
        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            string html = File.Exists(URL) ? File.ReadAllText(URL) : string.Empty;
            Match body = Regex.Match(html, "<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            page.innerHTML = body.Success ? body.Groups[1].Value : string.Empty;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private class Page : HTMLDocument, IHTMLElement, IHTMLBodyElement, IHTMLTxtRange
        {
            private readonly AxWebBrowser browser;
            private string html = string.Empty;

            public Page(AxWebBrowser browser)
            {
                this.browser = browser;
            }

            public IHTMLElement body
            {
                get { return this; }
            }

            public string innerHTML
            {
                get { return html; }
                set
                {
                    html = value;
                    string text = Regex.Replace(value, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
                    text = Regex.Replace(text, "<[^>]*>", string.Empty);
                    browser.Text = WebUtility.HtmlDecode(text).TrimEnd('\n');
                }
            }

            /// <summary>
            /// The range of the whole body.
            /// </summary>
            public IHTMLTxtRange createTextRange()
            {
                return this;
            }
        }
    }
}
