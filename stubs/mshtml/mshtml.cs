// Stand-in for the HTML document interfaces of Internet Explorer's interop (Microsoft.mshtml),
// with the members the toolbar's text reader (032 TextReaderForm) uses. stubs/AxSHDocVw's
// browser control implements them over the text it shows.
namespace mshtml
{
    public interface HTMLDocument
    {
        IHTMLElement body { get; }
    }

    public interface IHTMLElement
    {
        string innerHTML { get; set; }
    }

    public interface IHTMLBodyElement
    {
        IHTMLTxtRange createTextRange();
    }

    public interface IHTMLTxtRange
    {
    }
}
